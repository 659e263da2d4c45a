/*
 * Holds the reception logic's data-access helpers and a few public lookups. Most of them build a
 * DAL object, point its Map at the shared mapper, run one Select, Insert or Update, and rewrap any
 * failure in an Exception whose message names the tier, location, class and method, followed by
 * the inner message. The main computed path keeps a transport document's FechaRTA up to date.
 * UpdateBL or UpdateBLForDelete find the document through a packing list, GetDateRTA walks all of
 * that document's packing lists for the latest RTA date, and Update writes it back. The fields
 * idCompany, culture and mapper are declared in another part of this partial class and read here.
 * The package queries call mapper.RollBackTransaction before rethrowing, so a failure there also
 * rolls back the mapper's transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Collections;
using Brimelor.Shared.Log;
using System.Web;
using Brimelor.Shared.Util;
using System.Security.Cryptography.X509Certificates;
using Microsoft.ApplicationBlocks.Data;
using System.Data;
using System.Data.SqlClient;

namespace SupplyTrack.BLL
{
    public partial class ReceptionBLL : GenericBLL<Reception, ReceptionDAL, int, ReceptionFinder> 
    {
        #region UpdateBL
        /// <summary>
        /// Recomputes FechaRTA for the transport document that owns the given packing list,
        /// filtered by idCompany, without first checking whether every item has an RTA date set.
        /// Nothing is written when no document matches or when its IdDocumentoTransporte is not
        /// positive.
        /// </summary>
        private void UpdateBLForDelete(
            int idPackingList)
        {
            DocumentoTransporteFinder insBLFinder = new DocumentoTransporteFinder();

            insBLFinder.IdCompania = idCompany;
            insBLFinder.IdPackingList = idPackingList;
            insBLFinder.PackingList = true;

            DocumentoTransporte insBL = SelectBL(insBLFinder);

            if (insBL != null && insBL.IdDocumentoTransporte > 0)
            {
                insBL.FechaRTA = GetDateRTA(
                    insBL.IdDocumentoTransporte);
                Update(insBL);
            }
        }

        /// <summary>
        /// Recomputes and stores FechaRTA only when every unpackaged detail and every package
        /// identifier, across all packing lists of the owning transport document, has an RTA date.
        /// A single date equal to new DateTime(), which is DateTime.MinValue, cancels the update.
        /// Unlike UpdateBLForDelete, this lookup sets no IdCompania.
        /// </summary>
        private void UpdateBL(
            int idPackingList)
        {
            // isUpdate starts true and can only turn false. Once it is false, the remaining checks
            // are skipped and the loop over packing lists ends.
            bool isUpdate = true;
            DocumentoTransporteFinder insBLFinder = new DocumentoTransporteFinder();

            insBLFinder.IdPackingList = idPackingList;
            insBLFinder.PackingList = true;

            DocumentoTransporte insBL = SelectBL(insBLFinder);

            PackingListFinder packingListFinder = new PackingListFinder();
            PackingListDetailFinder packingListDetailFinder = new PackingListDetailFinder();

            // insBL is dereferenced here without a null check. The packing list must therefore
            // belong to a transport document; otherwise a NullReferenceException is raised before
            // any query on packing lists runs.
            packingListFinder.IdTransportDocument = insBL.IdDocumentoTransporte;
            IList<PackingList> lstPackingList = SelectPackingList(packingListFinder);

            // Every packing list of the document is examined in turn, and the scan stops at the
            // first unset date found in any of them.
            foreach (PackingList pl in lstPackingList)
            {
                //Details
                IList<PackingListDetail> lstPackingListDetailWithoutPackages = 
                    SelectDetailsWithoutPackage(pl.IdPackingList);

                //Package
                IList<BLPackage> lstPackages = SelectPackages(pl.IdPackingList);

                //Validate blPackageIdentifiers
                if (isUpdate)
                {
                    foreach (PackingListDetail packingListDetail in lstPackingListDetailWithoutPackages)
                    {
                        // A detail whose DateRTA still equals new DateTime() counts as not yet
                        // received, and that blocks the update.
                        if (packingListDetail.DateRTA.Equals(new DateTime()))
                        {
                            isUpdate = false;
                            break;
                        }
                    }
                }
                
                if (isUpdate)
                {
                    // The break below leaves only the identifier loop. Later packages are still
                    // iterated, but the isUpdate.Equals(true) test keeps them from doing anything,
                    // and the check after these loops then ends the packing list loop.
                    foreach (BLPackage blPackage in lstPackages)
                    {
                        foreach (PackageIdentifier packageIdentifier in blPackage.LstPackageIdentifier)
                        {
                            if (isUpdate.Equals(true) &&
                                packageIdentifier.DateRTA.Equals(new DateTime()))
                            {
                                isUpdate = false;
                                break;
                            }
                        }
                    }
                }

                if (!isUpdate) { break; }
            }

            if (isUpdate)
            {
                if (!packingListDetailFinder.IncludeDetailsWithoutTransportDocument)
                {
                    insBL.FechaRTA = GetDateRTA(
                        insBL.IdDocumentoTransporte);
                    Update(insBL);                    
                }
            }
        }

        /// <summary>
        /// Returns the latest RTA date across all packing lists of the given transport document. It
        /// compares each unpackaged detail's DateRTA with the package date from
        /// GetDateRTABLPackage. Example: details dated day 5 and day 9 plus a package date of day 7
        /// give day 9. With no packing lists, or no date above DateTime.MinValue, the result is
        /// MinValue wrapped in a nullable, not null.
        /// </summary>
        private DateTime? GetDateRTA(
            int idBL)
        {
            // Both values start at DateTime.MinValue, so any real date is larger. Unset dates
            // equal MinValue and never become the maximum.
            DateTime? dateMax = new DateTime?(DateTime.MinValue);
            DateTime? dateRTAPackage = new DateTime?(DateTime.MinValue);

            //Find PackingList
            PackingListFinder packingListFinder = new PackingListFinder();
            packingListFinder.IdTransportDocument = idBL;
            IList<PackingList> lstPackingList = SelectPackingList(packingListFinder);

            foreach (PackingList packingList in lstPackingList)
            {
                IList<PackingListDetail> lstPackingListDetailWitoutPackage =
                    SelectDetailsWithoutPackage(packingList.IdPackingList);

                //Date RTA BlPackage
                dateRTAPackage = GetDateRTABLPackage(packingList.IdPackingList);

                foreach (PackingListDetail packingListDetail in lstPackingListDetailWitoutPackage)
                {

                    // On DateTime? this is a lifted comparison: if either side is null the result
                    // is false, so a null date never replaces the current maximum.
                    if (packingListDetail.DateRTA > dateMax) 
                        dateMax = packingListDetail.DateRTA;
                }

                // The package date is compared after the details of the same packing list. dateMax
                // carries over between packing lists, so the result is the maximum over all of
                // them.
                if (dateRTAPackage > dateMax) 
                    dateMax = dateRTAPackage;
            }

            return dateMax;
        }

        /// <summary>
        /// Returns the DateRTA of the first package identifier the DAL yields for the packing
        /// list's bulk packages. All package ids are queried together, with MaxPackageIdentifier
        /// set. If there are no bulk packages or no identifier rows, DateTime.MinValue is returned.
        /// </summary>
        private DateTime? GetDateRTABLPackage(
            int idPackingList)
        {
            IList<BLPackage> lstBLPackage = new List<BLPackage>();
            BLPackageDAL blPackageDAL = new BLPackageDAL();
            BLPackageFinder blPackageFinder = new BLPackageFinder();

            blPackageFinder.Culture = culture;
            blPackageFinder.IdPackingList = idPackingList;
            blPackageFinder.BulkPackage = true;
            try
            {
                lstBLPackage = blPackageDAL.Select(blPackageFinder);
            }
            catch(Exception ex)
            {
                // A failed package query rolls back the transaction on the shared mapper. It then
                // rethrows, carrying only the inner message, not the original exception object.
                mapper.RollBackTransaction(); 
                throw new Exception(
                    "Error - Tier:DAL; Location:BLPackageBLL.cs; Class:BlPackageDAL; Method:SelectPackages;\n" + 
                    ex.Message);
            }

            // Builds a comma-separated id list. Packages 12 and 15 give "12,15,", and the trailing
            // comma is removed below to leave "12,15".
            var idBLPackage = String.Empty;
            foreach (BLPackage blPackage in lstBLPackage)
            {
                idBLPackage += blPackage.IdBLPackage.ToString() + ",";
            }
 
            // The trim runs only when at least one id was appended, so Remove never gets a
            // negative index from an empty string.
            if (lstBLPackage.Count > 0)
            {
                idBLPackage = idBLPackage.Remove(idBLPackage.Length - 1);
 
                //IDENTIFIER PACKAGE
                PackageIdentifierDAL packageIdentifierDAL = new PackageIdentifierDAL();
                PackageIdentifierFinder packageIdentifierFinder = new PackageIdentifierFinder();             
                PackageIdentifier packageIdentifier = new PackageIdentifier();

                packageIdentifierFinder.LstIdBLPackage = idBLPackage;
                packageIdentifierFinder.IdIdentifierP = 0;
                packageIdentifierFinder.MaxPackageIdentifier = true;

                try
                {
                    // The loop returns on the first row, so only one identifier's date is used.
                    // Which row comes first is decided by the DAL query with MaxPackageIdentifier
                    // set.
                    foreach (PackageIdentifier entity in packageIdentifierDAL.Select(packageIdentifierFinder))
                    {
                        return entity.DateRTA;
                    }
                }
                catch(Exception ex)
                {
                    mapper.RollBackTransaction();
                    throw new Exception(
                        "Error - Tier:DAL; Location:ReceptionBLL.cs; Class:packageIdentifierDAL; Method:SelectPackages;\n" + 
                        ex.Message);
                }

            }

            return new DateTime?(DateTime.MinValue);
        }

        /// <summary>
        /// Runs a packing list query for any finder. Errors are rewrapped without a rollback,
        /// unlike in the package queries.
        /// </summary>
        private IList<PackingList> SelectPackingList(
            PackingListFinder packingListFinder)
        {
            PackingListDAL packingListDAL = new PackingListDAL();
            packingListDAL.Map = mapper;
            try
            {
                return packingListDAL.Select(packingListFinder);
            }
            catch (Exception ex)
            {
                throw new Exception(
                    "Error - Tier:DAL; Location:ReceptionBLL.cs; Class:PackingListDAL; Method:SelectPackingList;\n" +
                    ex.Message);
            }
        }

        /// <summary>
        /// Metodo para seleccionar los paquetes por un idPackingList
        /// </summary>
        private IList<BLPackage> SelectPackages(int idPackingList)
        {
            // Loads the packing list's bulk packages. Then, with one query per package, it fills
            // each package's LstPackageIdentifier with identifiers filtered by IdIdentifierP = 0.
            // UpdateBL reads these lists to check the RTA dates.
            IList<BLPackage> lstBLPackage = new List<BLPackage>();
            BLPackageDAL blPackageDAL = new BLPackageDAL();
            BLPackageFinder blPackageFinder = new BLPackageFinder();

            blPackageFinder.Culture = culture;
            blPackageFinder.IdPackingList = idPackingList;
            blPackageFinder.BulkPackage = true;
            try
            {
                lstBLPackage = blPackageDAL.Select(blPackageFinder);
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception(
                    "Error - Tier:DAL; Location:ReceptionBLL.cs; Class:BlPackageDAL; Method:SelectPackages;\n" +
                    ex.Message);
            }

            //IDENTIFIER PACKAGE
            PackageIdentifierDAL packageIdentifierDAL = new PackageIdentifierDAL();
            // One finder object is reused for every package. Only IdBLPackage changes per
            // iteration, and IdIdentifierP is set to 0 each time.
            PackageIdentifierFinder packageIdentifierFinder = new PackageIdentifierFinder();

            try
            {
                foreach (BLPackage blPackage in lstBLPackage)
                {
                    packageIdentifierFinder.IdBLPackage = blPackage.IdBLPackage;
                    packageIdentifierFinder.IdIdentifierP = 0;
                    blPackage.LstPackageIdentifier =
                        packageIdentifierDAL.Select(packageIdentifierFinder);
                }
            }
            catch(Exception ex)
            {
                // If any identifier query fails, the mapper's transaction is rolled back. The
                // packages already filled are lost along with the exception.
                mapper.RollBackTransaction();
                throw new Exception(
                    "Error - Tier:DAL; Location:ReceptionBLL.cs; Class:packageIdentifierDAL; Method:SelectPackages;\n" + 
                    ex.Message);
            }

            return lstBLPackage;
        }

        /// <summary>
        /// Metodo para seleccionar los PLDetails por un idPackingList
        /// </summary>
        private IList<PackingListDetail> SelectDetailsWithoutPackage(
            int idPackingList)
        {
            PackingList packingList = new PackingList();
            PackingListDetailFinder packingListDetailFinder = new PackingListDetailFinder();
            PackingListDetailDAL packingListDetailDAL = new PackingListDetailDAL();

            packingListDetailFinder.IdPackingList = idPackingList;
            packingListDetailFinder.Culture = culture;
            // WithoutPackage and YMSReception decide which details the DAL returns. This method
            // has no try/catch, so DAL exceptions reach the caller unwrapped.
            packingListDetailFinder.WithoutPackage = true;
            packingListDetailFinder.YMSReception = false;

            packingListDetailDAL.Map = mapper;

            return packingListDetailDAL.Select(packingListDetailFinder);
        }

        /// <summary>
        /// Returns the first transport document that matches the finder, or null when none matches.
        /// </summary>
        private DocumentoTransporte SelectBL(
            DocumentoTransporteFinder blFinder)
        {
            DocumentoTransporteDAL documentoTransporteDAL =
                new DocumentoTransporteDAL();
            documentoTransporteDAL.Map = mapper;

            DocumentoTransporte insBL = null;

            // NoRelacionados is forced to false on the caller's own finder object, so the caller
            // still sees the change after this returns.
            blFinder.NoRelacionados = false;

            IList<DocumentoTransporte> lstBL;

            try
            {
                lstBL = documentoTransporteDAL.Select(blFinder);
            }
            catch (Exception ex)
            {
                throw new Exception(
                    "Error - Tier:DAL; Location:ReceptionBLL.cs; Class:DocumentoTransporteDAL; Method:SelectBL;\n" +
                    ex.Message);
            }

            if (lstBL.Count > 0) return lstBL[0];

            return insBL;
        }

        /// <summary>
        /// Loads one package by its id and wraps DAL failures, without a rollback.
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
                throw new Exception(
                    "Error - Tier:DAL; Location:ReceptionBLL.cs; Class:BLPackageDAL; Method:SelectBLPackage;\n" +
                    ex.Message);
            }

            return blPackage;
        }

        /// <summary>
        /// Persists the whole transport document, including the FechaRTA computed by the callers
        /// above. Failures are rewrapped but nothing is rolled back here.
        /// </summary>
        private void Update(
            DocumentoTransporte bl)
        {
            DocumentoTransporteDAL documentoTransporteDAL =
                new DocumentoTransporteDAL();
            documentoTransporteDAL.Map = mapper;

            try
            {
                documentoTransporteDAL.Update(bl);
            }
            catch (Exception ex)
            {
                throw new Exception(
                    "Error - Tier:DAL; Location:ReceptionBLL.cs; Class:DocumentoTransporteDAL; Method:Update;\n" + 
                    ex.Message);
            }
        }

        #endregion UpdateBL

        #region ReceptionDetail
       
        /// <summary>
        /// Metodo que añade los receptionsDetail correspondientes a un packingListDetail. 
        /// Si con el Id Package Identifier del detail se encuentran asociados varios detail 
        /// entonces los añade todos.
        /// </summary>
        private void UpdateReceptionDetailList(List<ReceptionDetail> lisReceptionDetail, 
                                               int idReception, 
                                               int idPackageIdentifier,
                                               int idYMSLocation)
        {
            // lisReceptionDetail is changed in place. Each relation row for the package identifier
            // either adds its QtyCUM to an existing entry with the same IdPackingListDetail or
            // appends a new entry. Example: rows (detail 7, 5), (7, 3) and (9, 2) on an empty list
            // give detail 7 with 8 and detail 9 with 2.
            RelFinder relFinder = new RelFinder();
            relFinder.MainId = idPackageIdentifier;
            IList<RelPackageIdentifierPackingListDetail> lstRel = SelectRelPackageIdentifierPackingListDetail(relFinder);
            ReceptionDetail receptionDetail = new ReceptionDetail();
            foreach (RelPackageIdentifierPackingListDetail relPIPLD in lstRel)
            {
                // A matched entry keeps its own IdReception and IdYMSLocation and only its
                // quantity grows. Calling this repeatedly on one list therefore sums quantities
                // coming from different package identifiers.
                if ((receptionDetail = lisReceptionDetail.Find(o => o.IdPackingListDetail == relPIPLD.IdPackingListDetail)) != null)
                {
                    receptionDetail.QuantityCUM += relPIPLD.QtyCUM;
                }
                else
                {
                    receptionDetail = new ReceptionDetail();
                    receptionDetail.IdReception = idReception;
                    receptionDetail.IdPackingListDetail = relPIPLD.IdPackingListDetail;
                    receptionDetail.QuantityCUM = relPIPLD.QtyCUM;
                    receptionDetail.IdYMSLocation = idYMSLocation;
                    lisReceptionDetail.Add(receptionDetail);
                }
            }
        }

        /// <summary>
        /// Writes the id returned by the DAL insert back onto the passed object and returns the
        /// same value.
        /// </summary>
        private int InsertReceptionDetail(ReceptionDetail receptionDetail)
        {
            ReceptionDetailDAL receptionDetailDAL = new ReceptionDetailDAL();
            receptionDetailDAL.Map = mapper;
            try
            {
                receptionDetail.IdReceptionDetail = receptionDetailDAL.Insert(receptionDetail);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:ReceptionDetailDAL; Method:Insert;\n" + ex.Message);
            }

            return receptionDetail.IdReceptionDetail;
        }

        #endregion

        #region RelReceptionPackageContent
        /// <summary>
        /// Inserts the relation row. No generated id is read back, so the object is left as passed.
        /// </summary>
        private void InsertRelReceptionPackageContent(RelReceptionPackageContent relReceptionPackageContent)
        {
            RelReceptionPackageContentDAL relReceptionPackageContentDAL = new RelReceptionPackageContentDAL();
            relReceptionPackageContentDAL.Map = mapper;
            try
            {
                relReceptionPackageContentDAL.Insert(relReceptionPackageContent);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:RelReceptionPackageContentDAL; Method:Insert;\n" + ex.Message);
            }
        }
        #endregion

        #region Inventory
        /// <summary>
        /// Follows the same pattern as InsertReceptionDetail: the new IdInventory is stored on the
        /// object and also returned.
        /// </summary>
        private int InsertInventory(Inventory inventory)
        {
            InventoryDAL inventoryDAL = new InventoryDAL();
            inventoryDAL.Map = mapper;
            try
            {
                inventory.IdInventory = inventoryDAL.Insert(inventory);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:InventoryDAL; Method:Insert;\n" + ex.Message);
            }

            return inventory.IdInventory;
        }
        #endregion

        #region PackingListDetail
        /// <summary>
        /// The placeholder object created here is replaced by whatever the DAL returns for the id.
        /// </summary>
        private PackingListDetail SelectPackingListDetail(int idPackingListDetail)
        {
            PackingListDetailDAL packingListDetailDAL = new PackingListDetailDAL();
            packingListDetailDAL.Map = mapper;
            PackingListDetail packingListDetail = new PackingListDetail();
            try
            {
                packingListDetail = packingListDetailDAL.Select(idPackingListDetail);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:PackingListDetailDAL; Method:Select;\n" + ex.Message);
            }

            return packingListDetail;
        }

        /// <summary>
        /// Public finder-based variant of the detail query. It wraps errors without any rollback.
        /// </summary>
        public IList<PackingListDetail> SelectPackingListDetail(PackingListDetailFinder packingListDetailFinder)
        {
            PackingListDetailDAL packingListDetailDAL = new PackingListDetailDAL();
            packingListDetailDAL.Map = mapper;
            try
            {
                return packingListDetailDAL.Select(packingListDetailFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:PackingListDetailDAL; Method:Select;\n" + ex.Message);
            }
        }
        #endregion

        #region RelPartLocationSupplier
        /// <summary>
        /// Takes the same RelPartModelLocationFinder type that SelectRelModelLocationCustomer
        /// takes.
        /// </summary>
        private IList<RelPartLocationSupplier> SelectRelPartLocationSupplier(RelPartModelLocationFinder relPartModelLocationFinder)
        {
            RelPartLocationSupplierDAL relPartLocationSupplierDAL = new RelPartLocationSupplierDAL();
            relPartLocationSupplierDAL.Map = mapper;
            try
            {
                return relPartLocationSupplierDAL.Select(relPartModelLocationFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:RelPartLocationSupplierDAL; Method:Select;\n" + ex.Message);
            }
        }
        #endregion

        #region RelModelLocationCustomer
        /// <summary>
        /// Uses the shared RelPartModelLocationFinder with a different DAL, so one finder can feed
        /// both relation queries.
        /// </summary>
        private IList<RelModelLocationCustomer> SelectRelModelLocationCustomer(RelPartModelLocationFinder relPartModelLocationFinder)
        {
            RelModelLocationCustomerDAL relModelLocationCustomerDAL = new RelModelLocationCustomerDAL();
            relModelLocationCustomerDAL.Map = mapper;
            try
            {
                return relModelLocationCustomerDAL.Select(relPartModelLocationFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:RelModelLocationCustomerDAL; Method:Select;\n" + ex.Message);
            }
        }
        #endregion

        #region StatusWMS
        /// <summary>
        /// Returns the status rows matching the finder and wraps DAL failures.
        /// </summary>
        private IList<StatusWMS> SelectStatusWMS(StatusWMSFinder statusWMSFinder)
        {
            StatusWMSDAL statusWMSDAL = new StatusWMSDAL();
            statusWMSDAL.Map = mapper;
            try
            {
                return statusWMSDAL.Select(statusWMSFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:StatusWMSDAL; Method:Select;\n" + ex.Message);
            }
        }
        #endregion

        #region PackageContent
        /// <summary>
        /// Loads a single package content by id. The finder overload below returns a list instead.
        /// </summary>
        private PackageContent SelectPackageContent(int idPackageContent)
        {
            PackageContentDAL packageContentDAL = new PackageContentDAL();
            packageContentDAL.Map = mapper;
            PackageContent packageContent;
            try
            {
                packageContent = packageContentDAL.Select(idPackageContent);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:PackageContentDAL; Method:Select;\n" + ex.Message);
            }

            return packageContent;
        }

        /// <summary>
        /// Finder-based overload. It returns the DAL list directly, without copying it.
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
                throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:PackageContentDAL; Method:Select;\n" + ex.Message);
            }
        }

        #endregion

        #region PackageIdentifier
        /// <summary>
        /// Base identifier query, used by the recursive child lookup below.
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
                throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:PackageIdentifierDAL; Method:Select;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Recursive method to select all the child in a package identifier
        /// </summary>
        private List<PackageIdentifier> SelectPackageIdentifierChild(int idPackageIdentifier)
        {
            // Walks depth-first in pre-order: each child is added, then all of its descendants,
            // before the next child. Example: A with children B and C, and D under B, gives [B, D,
            // C]. The root itself is not included, and each visited node costs one query. The
            // parent links must form a tree, since a cycle would recurse until the stack
            // overflows.
            List<PackageIdentifier> lstChilds = new List<PackageIdentifier>();
            PackageIdentifierFinder packageIdentifierFinder = new PackageIdentifierFinder();

            packageIdentifierFinder.IdIdentifierP = idPackageIdentifier;
            IList<PackageIdentifier> lstPackageIdentifierChild = SelectPackageIdentifier(packageIdentifierFinder);
            foreach (PackageIdentifier packageIdentifierChild in lstPackageIdentifierChild)
            {
                lstChilds.Add(packageIdentifierChild);
                foreach (PackageIdentifier packageIdentifier in SelectPackageIdentifierChild(packageIdentifierChild.IdPackageIdentifier))
                {
                    lstChilds.Add(packageIdentifier);
                }
            }

            return lstChilds;
        }
        #endregion

        #region RelPackageIdentifierPackingListDetail
        /// <summary>
        /// Returns relation rows for relFinder.MainId. UpdateReceptionDetailList passes a package
        /// identifier id there and merges the rows' IdPackingListDetail and QtyCUM.
        /// </summary>
        private IList<RelPackageIdentifierPackingListDetail> SelectRelPackageIdentifierPackingListDetail(RelFinder relFinder)
        {
            RelPackageIdentifierPackingListDetailDAL relPIPLDDAL = new RelPackageIdentifierPackingListDetailDAL();
            relPIPLDDAL.Map = mapper;
            try
            {
                return relPIPLDDAL.Select(relFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:RelPackageIdentifierPackingListDetailDAL; Method:Select;\n" + ex.Message);
            }
        }
        #endregion RelPackageIdentifierPackingListDetail

        #region Reception
        /// <summary>
        /// Loads one reception by id and wraps DAL failures.
        /// </summary>
        private Reception SelectReception(int idReception)
        {
            ReceptionDAL receptionDAL = new ReceptionDAL();
            receptionDAL.Map = mapper;
            Reception reception;
            try
            {
                reception = receptionDAL.Select(idReception);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:ReceptionDAL; Method:Select;\n" + ex.Message);
            }

            return reception;
        }
        
        /// <summary>
        /// Public query over reception details. GetYMSReceptionDate also uses it to find a
        /// reception's first detail.
        /// </summary>
        public IList<ReceptionDetail> SelectReceptionDetail(ReceptionDetailFinder receptionDetailFinder)
        {
            ReceptionDetailDAL receptionDAL = new ReceptionDetailDAL();
            receptionDAL.Map = mapper;
            IList<ReceptionDetail> receptionDetailList;
            try
            {
                receptionDetailList = receptionDAL.Select(receptionDetailFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:ReceptionDAL; Method:Select;\n" + ex.Message);
            }

            return receptionDetailList;
        }
        #endregion

        #region BlPackage

        /// <summary>
        /// Finder-based package query. Unlike SelectPackages, it does not fill package identifiers.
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
                throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs; Class:BLPackageDAL; Method:Select;\n" + ex.Message);
            }
        }

        #endregion
        #region DocumentoTransporte
        /// <summary>
        /// Lists the transport documents linked to a reception through IdReception.
        /// </summary>
        public IList<DocumentoTransporte> SelectDocumentTransport(int idReception)
        {
            IList<DocumentoTransporte> lstDocumentoTransport = new List<DocumentoTransporte>();
            DocumentoTransporteDAL blDocumentTransportDAL = new DocumentoTransporteDAL();
            DocumentoTransporteFinder blDocumentTransportFinder = new DocumentoTransporteFinder();
            blDocumentTransportFinder.IdReception = idReception;
            blDocumentTransportDAL.Map = mapper;
            try
            {
                lstDocumentoTransport = blDocumentTransportDAL.Select(blDocumentTransportFinder);
            }
            catch (Exception ex)
            {
                throw new Exception(
                    "Error - Tier:DAL; Location:ReceptionBLL.cs; Class:DocumentoTransporteDAL; Method:Update;\n" +
                    ex.Message);
            }
            return lstDocumentoTransport;
        }
        #endregion

        #region PurcharseInovice
        /// <summary>
        /// Lists purchase invoices for a transport document, queried by IdDocumentoTransporte on a
        /// FacturaFinder.
        /// </summary>
        public IList<FacturaCompra> SelectPurcharseInvoices(int idDocumentTransport)
        {
            IList<FacturaCompra> lstFacturaCompra = new List<FacturaCompra>();
            FacturaCompraDAL facturaCompraDAL = new FacturaCompraDAL();
            FacturaFinder facturaCompraFinder = new FacturaFinder();

            facturaCompraDAL.Map = mapper;
            facturaCompraFinder.IdDocumentoTransporte = idDocumentTransport;
            try
            {
                lstFacturaCompra = facturaCompraDAL.Select(facturaCompraFinder);
            }
            catch (Exception ex)
            {
                throw new Exception(
                    "Error - Tier:DAL; Location:ReceptionBLL.cs; Class:FacturaCompraDAL; Method:SelectPurcharseInvoices;\n" + 
                    ex.Message);
            }
            return lstFacturaCompra; 
        }
        #endregion
        #region SaleInovice
        /// <summary>
        /// Uses the same FacturaFinder type as the purchase invoices, but runs it against the sales
        /// invoice DAL.
        /// </summary>
        public IList<FacturaVenta> SelectSaleInovice(int idDocumentTransport)
        {
            IList<FacturaVenta> lstFacturaVenta = new List<FacturaVenta>();
            FacturaVentaDAL facturaVentaDAL = new FacturaVentaDAL();
            FacturaFinder facturaCompraFinder = new FacturaFinder();
            
            facturaVentaDAL.Map = mapper;
            facturaCompraFinder.IdDocumentoTransporte = idDocumentTransport;
            try
            {
                lstFacturaVenta = facturaVentaDAL.Select(facturaCompraFinder);
            }
            catch (Exception ex)
            {
                throw new Exception(
                    "Error - Tier:DAL; Location:ReceptionBLL.cs; Class:FacturaCompraDAL; Method:SelectPurcharseInvoices;\n" + 
                    ex.Message);
            }
            return lstFacturaVenta; 
        }
        #endregion


        #region SaleOrder
        /// <summary>
        /// Lists sales orders for a transport document. OrdenFinder is shared with the purchase
        /// order query below.
        /// </summary>
        public IList<OrdenVenta> SelectSaleOrder(int idDocumentTransport)
        {
            IList<OrdenVenta> lstOrdenVenta = new List<OrdenVenta>();
            OrdenVentaDAL ordenCompraDAL = new OrdenVentaDAL();
            OrdenFinder ordenCompraFinder = new OrdenFinder();
            ordenCompraDAL.Map = mapper;
            ordenCompraFinder.IdDocumentoTransporte = idDocumentTransport;
            try
            {
                lstOrdenVenta = ordenCompraDAL.Select(ordenCompraFinder);
            }
            catch (Exception ex)
            {
                throw new Exception(
                    "Error - Tier:DAL; Location:ReceptionBLL.cs; Class:FacturaCompraDAL; Method:SelectPurcharseOrder;\n" + 
                    ex.Message);
            }
            return lstOrdenVenta;
        }
        #endregion
        #region PurcharseOrder
        /// <summary>
        /// Lists purchase orders for a transport document, using the same OrdenFinder field.
        /// </summary>
        public IList<OrdenCompra> SelectPurcharseOrder(int idDocumentTransport)
        {
            IList<OrdenCompra> lstOrdenCompra = new List<OrdenCompra>();
            OrdenCompraDAL ordenCompraDAL = new OrdenCompraDAL();
            OrdenFinder ordenCompraFinder = new OrdenFinder();
            ordenCompraDAL.Map = mapper;
            ordenCompraFinder.IdDocumentoTransporte = idDocumentTransport;
            try
            {
                lstOrdenCompra = ordenCompraDAL.Select(ordenCompraFinder);
            }
            catch (Exception ex)
            {
                throw new Exception(
                    "Error - Tier:DAL; Location:ReceptionBLL.cs; Class:FacturaCompraDAL; Method:SelectPurcharseOrder;\n" + 
                    ex.Message);
            }
            return lstOrdenCompra;
        }
        #endregion

        #region Shipper
        /// <summary>
        /// Lists shippers for a transport document. This finder names the key IdTransportDocument
        /// rather than IdDocumentoTransporte.
        /// </summary>
        public IList<Shipper> SelectShipper(int idDocumentTransport)
        {
            IList<Shipper> lstShipper = new List<Shipper>();
            ShipperDAL shipperDAL = new ShipperDAL();
            ShipperFinder shipperFinder = new ShipperFinder();
            shipperDAL.Map = mapper;
            shipperFinder.IdTransportDocument = idDocumentTransport;
            try
            {
                lstShipper = shipperDAL.Select(shipperFinder);
            }
            catch (Exception ex)
            {
                throw new Exception(
                    "Error - Tier:DAL; Location:ReceptionBLL.cs; Class:FacturaCompraDAL; Method:SelectPurcharseOrder;\n" + 
                    ex.Message);
            }
            return lstShipper;
        }
        #endregion 
       
        #region YMSReception
        /// <summary>
        /// Looks only at the reception's first detail and returns the Date of the first YMS
        /// reception found for that detail's packing list detail. Other details are not consulted.
        /// With no details or no YMS reception, DateTime.MinValue is returned instead of null.
        /// </summary>
        private DateTime? GetYMSReceptionDate(int idReception)
        {
            ReceptionDetailFinder receptionDetailFinder = new ReceptionDetailFinder();
            YMSReceptionFinder ymsReceptionFinder = new YMSReceptionFinder();
            IList<ReceptionDetail> lstReceptionDetail;
            IList<YMSReception> lstYmsReception = new List<YMSReception>();
            receptionDetailFinder.IdReception = idReception;
            lstReceptionDetail = SelectReceptionDetail(receptionDetailFinder);
            if (lstReceptionDetail.Count > 0)
            {
                ymsReceptionFinder.IdPackingListDetail = lstReceptionDetail[0].IdPackingListDetail;
                lstYmsReception = SelectYMSReception(ymsReceptionFinder);
                if (lstYmsReception.Count > 0)
                {
                    return lstYmsReception[0].Date;
                }
            }
            return new DateTime?(DateTime.MinValue);
        }

        /// <summary>
        /// Returns the YMS receptions matching the finder and wraps DAL failures.
        /// </summary>
        private IList<YMSReception> SelectYMSReception(YMSReceptionFinder ymsReceptionFinder)
        {
            YMSReceptionDAL ymsReceptionDAL = new YMSReceptionDAL();
            ymsReceptionDAL.Map = mapper;
            try
            {
                return ymsReceptionDAL.Select(ymsReceptionFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:YMSReceptionDAL; Method:Update;\n" + ex.Message);
            }
        }
        /// <summary>
        /// Public overload by transport document id that also sets YMSReception = true. It can
        /// therefore return a different set from the private finder overload used by GetDateRTA,
        /// which does not set that flag.
        /// </summary>
        public IList<PackingList> SelectPackingList(int idDocumentTransport)
        {
            PackingListDAL packingListDAL = new PackingListDAL();
            packingListDAL.Map = mapper;
            IList<PackingList> lstPackingList;
            PackingListFinder packingListFinder = new PackingListFinder();
            packingListFinder.IdTransportDocument = idDocumentTransport;
            packingListFinder.YMSReception = true;
            try
            {
                lstPackingList = packingListDAL.Select(packingListFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:YMSReceptionDAL; Method:Update;\n" + ex.Message);
            }
            return lstPackingList;
        }

        #endregion
    }
}
