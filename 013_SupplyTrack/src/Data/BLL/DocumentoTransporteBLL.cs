/*
 * Copies shipped packages into a new packing list, and changes the carrier and rate table
 * (tabulator) of transport documents. ReshipPackageIdentifier marks each original row as reshipped
 * and inserts a copy of it, linked back through the "O" id fields. It also copies the identifier's
 * packing list details, serial numbers and child packages, and it recurses through nested
 * identifiers. AddPackingListDetail and AddBLPackage merge a copy into an existing row with the
 * same keys, or insert it as a new row. UpdateTransportSupplier replaces quotation charges and
 * recomputes the totals of each packing list whose tabulator changed.
 * UpdateTransportSupplierBLMaster applies master-level choices to every child document inside one
 * transaction. The Select methods load documents ready for editing, and every DAL wrapper uses the
 * class's shared mapper, so all writes join its transaction.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Web;

namespace SupplyTrack.BLL
{
    public partial class DocumentoTransporteBLL : GenericBLL<DocumentoTransporte, DocumentoTransporteDAL, int, DocumentoTransporteFinder>
    {
        #region private

        /// <summary>
        /// Reships one identifier into blPackageNew. The original identifier and its links are
        /// reused as the objects for the new rows, so each original is written once (flagged)
        /// before its fields are overwritten. idPackageIdentifierP becomes the parent of the new
        /// copy, and crossDocking selects how cargo release details are matched and is stored on
        /// every copied detail.
        /// </summary>
        private void ReshipPackageIdentifier(CargoRelease cargoRelease, BLPackage blPackageNew, PackageIdentifier packageIdentifier, int idPackageIdentifierP, bool crossDocking)
        {
            // This update is the only write to the original identifier row. After it, the same
            // object is edited and inserted as the new row.
            packageIdentifier.ReShipped = true;
            UpdatePackageIdentifier(packageIdentifier);

            // The destination is captured before it is reset to -1, because it becomes the
            // IdLocation of every copied packing list detail below.
            int idDestinationLocation = packageIdentifier.IdDestinationLocation;
            packageIdentifier.IdBLPackage = blPackageNew.IdBLPackage;
            packageIdentifier.IdIdentifierP = idPackageIdentifierP;
            packageIdentifier.InEquipment = true;
            // The copy starts with no yard location, reception, WMS status, storage or cargo
            // release, and it is not received. -1 is the no-link value used throughout this class.
            packageIdentifier.IdYMSLocation = -1;
            packageIdentifier.Recived = false;
            packageIdentifier.IdReception = -1;
            packageIdentifier.IdStatusWMS = -1;
            packageIdentifier.IdStorageWMS = -1;
            packageIdentifier.IdCargoRelease = -1;
            packageIdentifier.IdDestinationLocation = -1;
            packageIdentifier.ReShipped = false;

            // The order is required: the original id must be saved into IdPackageIdentifierO
            // before InsertPackageIdentifier replaces IdPackageIdentifier. From here on, all reads
            // of the original's data go through IdPackageIdentifierO.
            packageIdentifier.IdPackageIdentifierO = packageIdentifier.IdPackageIdentifier;
            packageIdentifier.IdPackageIdentifier = InsertPackageIdentifier(packageIdentifier);

            // relFinder is reused. First it fetches the detail links of the original identifier,
            // and later it is re-keyed to package content ids inside the loop.
            RelFinder relFinder = new RelFinder();
            relFinder.MainId = packageIdentifier.IdPackageIdentifierO;

            IList<RelPackageIdentifierPackingListDetail> lstRelPIPLD = SelectRelPackageIdentifierPackingListDetail(relFinder);

            PackingListDetail packingListDetail = new PackingListDetail();

            // These hold the original detail's own figures, so that the copy can be prorated by
            // the share of QtyCUM that this one link carries.
            decimal quantity = 0;
            decimal qtyCUM = 0;
            decimal totalValue = 0;

            // This finder stays keyed on the original identifier, and only its IdPackingListDetail
            // changes on each iteration.
            RelPackageIdentifierSerialNumberFinder finderRelPIPK = new RelPackageIdentifierSerialNumberFinder();
            finderRelPIPK.IdPackageIdentifier = packageIdentifier.IdPackageIdentifierO;

            IList<RelPackageIdentifierSerialNumber> lstRelPackageIdentifierSerialNumber;

            PackingListDetailFinder finderPackingListDetail = new PackingListDetailFinder();

            CargoReleaseDetailFinder finderCargoReleaseDetail = new CargoReleaseDetailFinder();
            finderCargoReleaseDetail.IdPackageIdentifier = packageIdentifier.IdPackageIdentifierO;

            CargoReleaseDetails cargoReleaseDetail = new CargoReleaseDetails();

            PackageContentFinder packageContentFinder = new PackageContentFinder();
            PackageContent packageContent = new PackageContent();
            RelPackageContentInvoiceOrder relPackageContentInvoiceOrder = new RelPackageContentInvoiceOrder();
            ReleaseDetail releaseDetail = new ReleaseDetail();

            // Each link between the original identifier and a packing list detail yields one
            // copied detail, one new link and copied serial numbers.
            foreach (RelPackageIdentifierPackingListDetail relPIPLD in lstRelPIPLD)
            {
                finderPackingListDetail.IdPackingListDetail = relPIPLD.IdPackingListDetail;
                // Only the first match is used, and the code requires at least one detail for each
                // link id.
                packingListDetail = SelectPackingListDetail(finderPackingListDetail)[0];

                finderCargoReleaseDetail.IdPart = packingListDetail.IdPart;
                finderCargoReleaseDetail.IdModel = packingListDetail.IdModel;
                finderCargoReleaseDetail.IdCustomer = packingListDetail.IdCustomer;
                finderCargoReleaseDetail.IdSupplier = packingListDetail.IdSupplier;
                finderCargoReleaseDetail.IdCargoRelease = cargoRelease.IdCargoRelease;

                // Cross-docked reships match the cargo release detail on the source packing list.
                // Otherwise, cross-docking details are excluded from the match. The code requires
                // at least one match.
                if (crossDocking)
                    finderCargoReleaseDetail.IdPackingList = packingListDetail.IdPackingList;
                else
                    finderCargoReleaseDetail.IncludeCrossDocking = false;

                cargoReleaseDetail = SelectCargoReleaseDetail(finderCargoReleaseDetail)[0];

                // Worked example: the original has Quantity 100, QtyCUM 20 and TotalValue 400, and
                // the link has QtyCUM 5. The unit value is 400/20 = 20, the new Quantity is 5 ×
                // (100/20) = 25, and the new TotalValue is 5 × 20 = 100.
                quantity = (decimal)packingListDetail.Quantity;
                qtyCUM = packingListDetail.QtyCUM;
                totalValue = packingListDetail.TotalValue / packingListDetail.QtyCUM;

                // The copied detail belongs to the new packing list and keeps its source detail
                // id. It travels from the cargo release's location to the destination captured
                // earlier.
                packingListDetail.IdPackingList = blPackageNew.IdPackingList;
                packingListDetail.IdPackingListDetailO = relPIPLD.IdPackingListDetail;
                packingListDetail.IdCargoRelease = cargoRelease.IdCargoRelease;
                packingListDetail.IdOriginLocation = cargoRelease.IdLocation;
                packingListDetail.IdLocation = idDestinationLocation;
                // QtyCUM comes from the link, not from the whole detail, because one detail can be
                // split across several identifiers.
                packingListDetail.QtyCUM = relPIPLD.QtyCUM;
                packingListDetail.Quantity = (double)(packingListDetail.QtyCUM * (quantity / qtyCUM));
                packingListDetail.QtyWhitoutPackage = 0;
                packingListDetail.TotalValue = (decimal)packingListDetail.QtyCUM * totalValue;
                packingListDetail.InEquipment = true;
                packingListDetail.Recibida = false;
                packingListDetail.DateRTA = null;
                packingListDetail.YMSRecepcion = false;
                packingListDetail.IdYMSLocation = -1;
                packingListDetail.CrossDocking = crossDocking;
                packingListDetail.IdReleaseDetail = cargoReleaseDetail.IdReleaseDetail;
                packingListDetail.IdMaxMinEvent = cargoReleaseDetail.IdMaxMinEvent;
                // AddPackingListDetail may fold this copy into an existing detail, so the returned
                // id, not the object's former id, is the one to link against.
                packingListDetail.IdPackingListDetail = AddPackingListDetail(packingListDetail);

                // The link object is re-pointed to the new identifier and the merged-or-new
                // detail, then inserted as a new row. The original link row is not updated.
                relPIPLD.IdPackageIdentifier = packageIdentifier.IdPackageIdentifier;
                relPIPLD.IdPackingListDetail = packingListDetail.IdPackingListDetail;
                InsertRelPackageIdentifierPackingListDetail(relPIPLD);

                // IdPackingListDetailO still holds the source detail id, so serial numbers are
                // read from the original identifier and the original detail.
                finderRelPIPK.IdPackingListDetail = packingListDetail.IdPackingListDetailO;

                lstRelPackageIdentifierSerialNumber = SelectRelPackageIdentifierSerialNumber(finderRelPIPK);

                foreach (RelPackageIdentifierSerialNumber relPackageIdentifierSerialNumber in lstRelPackageIdentifierSerialNumber)
                {
                    ReshipSerialNumber(packingListDetail.IdPackingListDetail, packageIdentifier.IdPackageIdentifier, relPackageIdentifierSerialNumber);
                }

                // Only details tied to a release detail get release propagation. The new package's
                // content with the same part, model, supplier and customer has its invoice-order
                // link set to that release. packageIdentifier.IdBLPackage already points at
                // blPackageNew, whose contents AddBLPackage copied.
                if (packingListDetail.IdReleaseDetail > 0)
                {
                    releaseDetail = SelectReleaseDetail(packingListDetail.IdReleaseDetail);
                    packageContentFinder.IdBLPackage = packageIdentifier.IdBLPackage;
                    packageContentFinder.IdPart = packingListDetail.IdPart;
                    packageContentFinder.IdModel = packingListDetail.IdModel;
                    packageContentFinder.IdSupplier = packingListDetail.IdSupplier;
                    packageContentFinder.IdCustomer = packingListDetail.IdCustomer;
                    packageContent = SelectPackageContent(packageContentFinder)[0];

                    relFinder.MainId = packageContent.IdPackageContent;
                    relPackageContentInvoiceOrder = SelectRelPackageContentInvoiceOrder(relFinder)[0];

                    relPackageContentInvoiceOrder.IdRelease = releaseDetail.IdRelease;
                    UpdateRelPackageContentInvoiceOrder(relPackageContentInvoiceOrder);
                }
            }

            // These are the identifiers whose parent is the original. Each one is reshipped under
            // the new copy, which rebuilds the nesting level by level.
            PackageIdentifierFinder packageIdentifierFilter = new PackageIdentifierFinder();
            packageIdentifierFilter.IdIdentifierP = packageIdentifier.IdPackageIdentifierO;

            IList<PackageIdentifier> lstPackageIdentifier = SelectPackageIdentifier(packageIdentifierFilter);
            BLPackage blPackage = new BLPackage();
            PackageSettings packageSettings;
            foreach (PackageIdentifier pk in lstPackageIdentifier)
            {
                // The child's package is re-pointed at the new packing list as a single unit with
                // bulk and CUM quantities zeroed. IdBLPackageO is saved before AddBLPackage
                // assigns a new IdBLPackage.
                blPackage = SelectBLPackage(pk.IdBLPackage);
                packageSettings = SelectPackageSettings(blPackage.IdPackageSetting);

                blPackage.IdPackingList = blPackageNew.IdPackingList;
                blPackage.Quantity = 1;
                blPackage.BulkQuantity = 0;
                blPackage.QtyCUM = 0;
                blPackage.BulkQuantityWMS = 0;
                blPackage.IdBLPackageO = blPackage.IdBLPackage;

                // Settings with SettingNumber 0 are duplicated for the copy, with every zero id
                // turned into -1 before insertion. Other settings keep the same IdPackageSetting.
                if (packageSettings.SettingNumber == 0)
                {
                    packageSettings.IdPart = packageSettings.IdPart == 0 ? -1 : packageSettings.IdPart;
                    packageSettings.IdModel = packageSettings.IdModel == 0 ? -1 : packageSettings.IdModel;
                    packageSettings.IdCustomer = packageSettings.IdCustomer == 0 ? -1 : packageSettings.IdCustomer;
                    packageSettings.IdSupplier = packageSettings.IdSupplier == 0 ? -1 : packageSettings.IdSupplier;
                    packageSettings.IdPackageType = packageSettings.IdPackageType == 0 ? -1 : packageSettings.IdPackageType;
                    packageSettings.IdMaterialType = packageSettings.IdMaterialType == 0 ? -1 : packageSettings.IdMaterialType;
                    packageSettings.IdUseType = packageSettings.IdUseType == 0 ? -1 : packageSettings.IdUseType;
                    packageSettings.IdUMC = packageSettings.IdUMC == 0 ? -1 : packageSettings.IdUMC;
                    packageSettings.IdUMPackage = packageSettings.IdUMPackage == 0 ? -1 : packageSettings.IdUMPackage;
                    blPackage.IdPackageSetting = InsertPackageSettings(packageSettings);
                }

                // Children of the same original package in the same packing list collapse into one
                // package row. For example, three children of one original package give one row
                // with Quantity 1 + 1 + 1 = 3.
                blPackage.IdBLPackage = AddBLPackage(blPackage);

                // The recursion passes the new copy's id as the parent, and it ends when an
                // identifier has no children.
                ReshipPackageIdentifier(cargoRelease, blPackage, pk, packageIdentifier.IdPackageIdentifier, crossDocking);
            }
        }

        /// <summary>
        /// Flags the original serial link as reshipped, then inserts the same object as a new link.
        /// The new link points at the copied detail, has no storage, reception detail or cargo
        /// release detail, and keeps the original link id in IdRelPackageIdentifierSerialNumberO.
        /// </summary>
        private void ReshipSerialNumber(int idPackingListDetail, int idPackageIdentifier, RelPackageIdentifierSerialNumber relPISN)
        {
            relPISN.ReShipped = true;
            UpdateRelPackageIdentifierSerialNumber(relPISN);

            relPISN.IdPackingListDetail = idPackingListDetail;
            relPISN.IdStorageWMS = -1;
            relPISN.IdReceptionDetail = -1;
            relPISN.IdCargoReleaseDetail = -1;
            relPISN.ReShipped = false;
            relPISN.IdRelPackageIdentifierSerialNumberO = relPISN.IdRelPackageIdentifierSerialNumber;
            InsertRelPackageIdentifierSerialNumber(relPISN);
        }

        private void ReshipSerialNumber(int idPackingListDetail, RelPackageIdentifierSerialNumber relPISN)
        {
            ReshipSerialNumber(idPackingListDetail, -1, relPISN);
        }

        /// <summary>
        /// Merges a detail into an existing one in the same packing list with the same source
        /// detail, cargo release, origin, destination, cross-docking flag, release detail and
        /// max-min event. If none exists, it inserts the detail. It returns the surviving row's id
        /// in both cases.
        /// </summary>
        private int AddPackingListDetail(PackingListDetail packingListDetailParam)
        {
            PackingListDetailFinder finder = new PackingListDetailFinder();
            finder.IdPackingList = packingListDetailParam.IdPackingList;
            finder.IdPackingListDetailO = packingListDetailParam.IdPackingListDetailO;
            finder.IdCargoRelease = packingListDetailParam.IdCargoRelease;
            finder.IdOriginLocation = packingListDetailParam.IdOriginLocation;
            finder.IdDestinationLocation = packingListDetailParam.IdLocation;
            finder.CrossDocking = packingListDetailParam.CrossDocking;
            // Ids below 1 are searched as 0, so -1 and 0 look up the same rows.
            finder.IdReleaseDetail = packingListDetailParam.IdReleaseDetail < 1 ? 0 : packingListDetailParam.IdReleaseDetail;
            finder.IdMaxMinEvent = packingListDetailParam.IdMaxMinEvent < 1 ? 0 : packingListDetailParam.IdMaxMinEvent;

            IList<PackingListDetail> lstPackingListDetail = SelectPackingListDetail(finder);
            PackingListDetail packingListDetail = new PackingListDetail();

            // In the merge branch the quantities and value are added to the existing row. For
            // example, QtyCUM 5 plus 3 gives 8. The parameter object is not inserted, and its
            // IdPackingListDetail is left unchanged.
            if (lstPackingListDetail.Count > 0)
            {
                packingListDetail = lstPackingListDetail[0];
                packingListDetail.QtyCUM += packingListDetailParam.QtyCUM;
                packingListDetail.Quantity += packingListDetailParam.Quantity;
                packingListDetail.QtyWhitoutPackage += packingListDetailParam.QtyWhitoutPackage;
                packingListDetail.TotalValue += packingListDetailParam.TotalValue;
                UpdatePackingListDetail(packingListDetail);
            }
            else
            {
                // In the insert branch the caller's own object is stored and receives the new id.
                packingListDetail = packingListDetailParam;
                packingListDetail.IdPackingListDetail = InsertPackingListDetail(packingListDetail);
            }
            return packingListDetail.IdPackingListDetail;
        }

        /// <summary>
        /// Merges a package into the one in the same packing list that came from the same source
        /// package (IdBLPackageO), or else inserts it. Only a newly inserted package gets copies of
        /// the source package's contents and their invoice-order links.
        /// </summary>
        private int AddBLPackage(BLPackage blPackageParam)
        {
            BLPackageFinder finder = new BLPackageFinder();
            finder.IdPackingList = blPackageParam.IdPackingList;
            finder.IdBLPackageO = blPackageParam.IdBLPackageO;

            IList<BLPackage> lstBlPackage = SelectBLPackage(finder);
            BLPackage blPackage = new BLPackage();

            if (lstBlPackage.Count > 0)
            {
                // A merge adds only Quantity and BulkQuantity, and it copies no contents again, so
                // contents appear once per new package however many children fold into it.
                blPackage = lstBlPackage[0];
                blPackage.Quantity += blPackageParam.Quantity;
                blPackage.BulkQuantity += blPackageParam.BulkQuantity;
                UpdateBLPackage(blPackage);
            }
            else
            {
                blPackage = blPackageParam;
                blPackage.IdBLPackage = InsertBLPackage(blPackage);
                PackageContentFinder pkFilter = new PackageContentFinder();
                // Contents are read from the source package (IdBLPackageO), not from the new one,
                // which has none yet.
                pkFilter.IdBLPackage = blPackage.IdBLPackageO;
                blPackage.LstPackageContent = SelectPackageContent(pkFilter);
                RelFinder relFinder = new RelFinder();
                IList<RelPackageContentInvoiceOrder> lstRelPackageContentInvoiceOrder;
                foreach (PackageContent pc in blPackage.LstPackageContent)
                {
                    relFinder.MainId = pc.IdPackageContent;
                    // The invoice-order links are read while pc still carries the source content
                    // id. After InsertPackageContent, that id is replaced by the new content's id,
                    // which the copied links then receive.
                    lstRelPackageContentInvoiceOrder = SelectRelPackageContentInvoiceOrder(relFinder);
                    pc.IdBLPackage = blPackage.IdBLPackage;
                    pc.IdPackageContent = InsertPackageContent(pc);

                    foreach (RelPackageContentInvoiceOrder rpcio in lstRelPackageContentInvoiceOrder)
                    {
                        rpcio.IdPackageContent = pc.IdPackageContent;
                        InsertRelPackageContentInvoiceOrder(rpcio);
                    }
                }
            }
            return blPackage.IdBLPackage;
        }

        #region actualizar objetos de read

        /// <summary>
        /// Each wrapper builds its own DAL, hands it the shared mapper so the write joins any open
        /// transaction, and rethrows a failure as a plain Exception. That exception has a tier,
        /// class and method prefix and keeps only the original message. The public methods below
        /// catch such an exception in their generic handler and wrap it.
        /// </summary>
        private void UpdateDocumentoTransporte(DocumentoTransporte transportDocument)
        {
            DocumentoTransporteDAL dal = new DocumentoTransporteDAL();
            dal.Map = mapper;

            try
            {
                dal.Update(transportDocument);
            }
            catch (Exception e)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:DocumentoTransporteDAL; Method:Update;\n" + e.Message);
            }
        }
        private void UpdatePackingList(PackingList packingList)
        {
            PackingListDAL dal = new PackingListDAL();
            dal.Map = mapper;

            try
            {
                dal.Update(packingList);
            }
            catch (Exception e)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:PackingListDAL; Method:Update;\n" + e.Message);
            }
        }

        private void UpdateRelCargoReleaseDetailReceptionDetail(RelCargoReleaseDetailReceptionDetail relCargoReleaseDetailReceptionDetail)
        {
            RelCargoReleaseDetailReceptionDetailDAL dal = new RelCargoReleaseDetailReceptionDetailDAL();
            dal.Map = mapper;

            try
            {
                dal.Update(relCargoReleaseDetailReceptionDetail);
            }
            catch (Exception e)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:RelCargoReleaseDetailReceptionDetailDAL; Method:Update;\n" + e.Message);
            }
        }

        private void UpdatePackingListDetail(PackingListDetail packingListDetail)
        {
            PackingListDetailDAL dal = new PackingListDetailDAL();
            dal.Map = mapper;

            try
            {
                dal.Update(packingListDetail);
            }
            catch (Exception e)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:PackingListDetailDAL; Method:Update;\n" + e.Message);
            }
        }

        private void UpdateRelPackageIdentifierSerialNumber(RelPackageIdentifierSerialNumber relPackageIdentifierSerialNumber)
        {
            RelPackageIdentifierSerialNumberDAL dal = new RelPackageIdentifierSerialNumberDAL();
            dal.Map = mapper;

            try
            {
                dal.Update(relPackageIdentifierSerialNumber);
            }
            catch (Exception e)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:RelPackageIdentifierSerialNumberDAL; Method:Update;\n" + e.Message);
            }
        }

        private void UpdateBLPackage(BLPackage blPackage)
        {
            BLPackageDAL dal = new BLPackageDAL();
            dal.Map = mapper;

            try
            {
                dal.Update(blPackage);
            }
            catch (Exception e)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:BLPackageDAL; Method:Update;\n" + e.Message);
            }
        }

        private void UpdatePackageIdentifier(PackageIdentifier packageIdentifier)
        {
            PackageIdentifierDAL dal = new PackageIdentifierDAL();
            dal.Map = mapper;

            try
            {
                dal.Update(packageIdentifier);
            }
            catch (Exception e)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:PackageIdentifierDAL; Method:Update;\n" + e.Message);
            }
        }

        private void UpdateCargoRelease(CargoRelease cargoRelease)
        {
            CargoReleaseDAL dal = new CargoReleaseDAL();
            dal.Map = mapper;

            try
            {
                dal.Update(cargoRelease);
            }
            catch (Exception e)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:CargoReleaseDAL; Method:Update;\n" + e.Message);
            }
        }

        private void UpdateRelPLDRCRDRD(RelPackingListDetailRelCargoReleaseDetailReceptionDetail relPLDRCRDRD)
        {
            RelPackingListDetailRelCargoReleaseDetailReceptionDetailDAL dal = new RelPackingListDetailRelCargoReleaseDetailReceptionDetailDAL();
            dal.Map = mapper;

            try
            {
                dal.Update(relPLDRCRDRD);
            }
            catch (Exception e)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:RelPackingListDetailRelCargoReleaseDetailReceptionDetailDAL; Method:Update;\n" + e.Message);
            }
        }

        private void UpdateRelPackageContentInvoiceOrder(RelPackageContentInvoiceOrder obj)
        {
            RelPackageContentInvoiceOrderDAL dal = new RelPackageContentInvoiceOrderDAL();
            dal.Map = mapper;

            try
            {
                dal.Update(obj);
            }
            catch (Exception e)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:RelPackageContentInvoiceOrderDAL; Method:Update;\n" + e.Message);
            }
        }

        /// <summary>
        /// Adds the cargo release only when no entry with the same IdCargoRelease is in the list. A
        /// matching entry already in the list is kept, and the new object is discarded.
        /// </summary>
        private void UpdateCargoReleaseList(List<CargoRelease> lisCargoRelease, CargoRelease cargoRelease)
        {
            if (lisCargoRelease.Find(delegate(CargoRelease cr) { return (cr.IdCargoRelease == cargoRelease.IdCargoRelease); }) == null)
            {
                lisCargoRelease.Add(cargoRelease);
            }
        }

        #endregion actualizar objetos de read

        #region borrar objetos de read

        /// <summary>
        /// Removes the charge through the DAL's PhysicalDelete, using the same wrapping pattern as
        /// the update helpers.
        /// </summary>
        private void PhysicalDeleteCargoExtra(CargoExtra obj)
        {
            CargoExtraDAL dal = new CargoExtraDAL();
            dal.Map = mapper;

            try
            {
                dal.PhysicalDelete(obj);
            }
            catch (Exception e)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:CargoExtraDAL; Method:PhysicalDelete;\n" + e.Message);
            }
        }

        #endregion borrar objetos de read

        #endregion private

        #region public

        /// <summary>
        /// Applies a pending carrier (IdTransportistaNew other than -1) and pending tabulator
        /// changes. Pass useTransaction false when the caller already owns the transaction, as
        /// UpdateTransportSupplierBLMaster does. A SupplyTrackException is rethrown as is, and any
        /// other exception is wrapped with the login and the current request URL, so this path
        /// expects to run inside a web request.
        /// </summary>
        public void UpdateTransportSupplier(DocumentoTransporte documentoTransporte, bool useTransaction)
        {
            try
            {
                if (useTransaction)
                    mapper.BeginTransaction();

                if(documentoTransporte.IdTransportistaNew != -1)
                {
                    documentoTransporte.IdTransportista = documentoTransporte.IdTransportistaNew;
                    UpdateDocumentoTransporte(documentoTransporte);
                }

                CargoExtraFinder cargoExtraFinder;
                IList<CargoExtra> lstCargoExtraOriginal;
                CargoExtra cargoExtraOriginal;
                decimal amountCargoExtra;
                decimal freight;

                foreach (PackingList packingList in documentoTransporte.LstPackingList)
                {
                    // Packing lists whose tabulator did not change are skipped, and their charges
                    // and totals stay as they are. The Select methods set IdTabuladorNew to
                    // IdTabulator, so only lists the caller changed are processed.
                    if(packingList.IdTabuladorNew != packingList.IdTabulator)
                    {
                        #region Eliminar cargoExtra original
                        // Only charges found with CreatedFromQuotation set are deleted. Other
                        // charges on the packing list are left in place.
                        cargoExtraFinder = new CargoExtraFinder();
                        cargoExtraFinder.Culture = culture;
                        cargoExtraFinder.IdPackingList = packingList.IdPackingList;
                        cargoExtraFinder.CreatedFromQuotation = true;

                        lstCargoExtraOriginal = SelectCargoExtra(cargoExtraFinder);

                        foreach (CargoExtra c in lstCargoExtraOriginal)
                        {
                            cargoExtraOriginal = c;
                            EliminarCargoExtra(cargoExtraOriginal.IdCargoExtraDocumento);
                        }
                        #endregion Eliminar cargoExtra original

                        #region Insertar nuevo cargo extra
                        // The sums restart for each packing list, so charges from one list never
                        // count toward another.
                        amountCargoExtra = 0;
                        freight = 0;

                        // Only new charges (IdCargoExtraDocumento -1) that belong to this packing
                        // list are inserted. Existing charges in the document's list are ignored
                        // here.
                        foreach (CargoExtra c in documentoTransporte.LstCargoExtra)
                        {
                            cargoExtraOriginal = c;

                            if (cargoExtraOriginal.IdCargoExtraDocumento == -1 && cargoExtraOriginal.IdPackingList == packingList.IdPackingList)
                            {
                                cargoExtraOriginal.IdDocumentoTransporte = documentoTransporte.IdDocumentoTransporte;
                                InsertCargoExtra(cargoExtraOriginal);

                                // Worked example: charges Q 100, Q 50 and F 300 give
                                // amountCargoExtra 150 and freight 300, so the totals become 450.
                                // With two F charges, the last one wins because freight is
                                // assigned, not added. Other TipoPago values are inserted but not
                                // counted.
                                if (cargoExtraOriginal.TipoPago == "Q")
                                    amountCargoExtra += cargoExtraOriginal.Total;
                                else if(cargoExtraOriginal.TipoPago == "F")
                                    freight = cargoExtraOriginal.Total;
                            }

                        }

                        packingList.IdTabulator = packingList.IdTabuladorNew;
                        // Both the declared amount and the total are replaced, not adjusted, by
                        // the new charge sum.
                        packingList.TotalAmountDeclared = (double)(amountCargoExtra + freight);
                        packingList.TotalAmount = (double)(amountCargoExtra + freight);
                        packingList.Freight = freight;
                        UpdatePackingList(packingList);
                        #endregion Insertar nuevo cargo extra
                    }
                }

                if (useTransaction)
                    mapper.CommitTransaction();
            }
            catch (SupplyTrackException e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw e;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Always opens its own transaction and passes useTransaction false to each child update,
        /// so the master and all child documents commit or roll back together.
        /// </summary>
        public void UpdateTransportSupplierBLMaster(DocumentoTransporte bl)
        {
            try
            {
                mapper.BeginTransaction();
                // The child documents are loaded with IdTabuladorNew equal to IdTabulator, so a
                // child packing list that matches no master list is skipped later.
                IList<DocumentoTransporte> lstBL = SelectBLSForUpdateTransportSupplier(bl.IdBLMaster);

                if (bl.IdTransportistaNew != -1)
                {
                    BLMaster bLMaster = new BLMaster();
                    bLMaster = SelectBLMaster(bl.IdBLMaster);
                    bLMaster.IdCarrier = bl.IdTransportistaNew;
                    UpdateBLMaster(bLMaster);
                }
                               
                foreach (DocumentoTransporte b in lstBL)
                {
                    b.IdTransportistaNew = bl.IdTransportistaNew;
                    // Clearing the list means the child's own loaded charges are not resubmitted.
                    // Only clones of master charges reach UpdateTransportSupplier.
                    b.LstCargoExtra.Clear();

                    foreach(PackingList a in b.LstPackingList)
                    {
                        foreach (PackingList p in bl.LstPackingList)
                        {
                            // Packing lists are matched by equipment number, ignoring case and
                            // surrounding spaces.
                            if(a.EquipmentNumber.Trim().ToUpper() == p.EquipmentNumber.Trim().ToUpper())
                            {
                                a.IdTabuladorNew = p.IdTabuladorNew;

                                foreach (CargoExtra c in bl.LstCargoExtra)
                                {
                                    if(c.EquipmentNumber.Trim().ToUpper() == p.EquipmentNumber.Trim().ToUpper())
                                    {
                                        // The master charge is re-pointed before it is cloned, so
                                        // the clone carries this child's packing list id. The
                                        // master object keeps the id of the last child matched.
                                        c.IdPackingList = a.IdPackingList;
                                        // Each child document gets its own cloned object, not a
                                        // shared reference to the master charge.
                                        b.LstCargoExtra.Add((CargoExtra)c.Clone());
                                    }
                                }

                                // The first master packing list with a matching equipment number
                                // is used for this child list.
                                break;
                            }
                        }
                    }

                    UpdateTransportSupplier(b, false);
                }

                mapper.CommitTransaction();
            }
            catch (SupplyTrackException e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw e;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Builds a single editable view of a master: the child documents' packing lists reduced to
        /// one per equipment number, plus that list's charges and candidate tabulators. The result
        /// is the first child document object with its lists replaced, so the master must have at
        /// least one child document.
        /// </summary>
        public DocumentoTransporte SelectBLMasterForUpdateTransportSupplier(int idBLMaster)
        {
            DocumentoTransporteFinder finder = new DocumentoTransporteFinder();
            finder.IdBLMaster = idBLMaster;

            IList<DocumentoTransporte> lstBL = SelectDocumentoTransporte(finder);

            List<string> lstHawbSupplierRate = new List<string>();
            PackingListFinder packingListFinder = new PackingListFinder();
            packingListFinder.Culture = Culture;

            IList<PackingList> lstPackingList = new List<PackingList>();
            Dictionary<string, PackingList> dicPackingList = new Dictionary<string, PackingList>();

            foreach (DocumentoTransporte b in lstBL)
            {
                packingListFinder.IdBL = b.IdDocumentoTransporte;
                b.LstPackingList = SelectPackingList(packingListFinder);

                foreach (PackingList p in b.LstPackingList)
                {
                    p.IdTabuladorNew = p.IdTabulator;

                    // The key is the exact equipment number string, and the first packing list
                    // seen for each number is kept. Each kept list already has IdTabuladorNew set
                    // to its current tabulator.
                    if (!dicPackingList.ContainsKey(p.EquipmentNumber))
                    {
                        dicPackingList[p.EquipmentNumber] = p;
                    }
                }
            }

            CargoExtraFinder cargoExtraFinder = new CargoExtraFinder();
            List<CargoExtra> lstCargoExtra = new List<CargoExtra>();

            // Charges are loaded for the kept packing lists only, not for every child's lists.
            foreach (KeyValuePair<string, PackingList> e in dicPackingList)
            {
                cargoExtraFinder.Culture = Culture;
                cargoExtraFinder.IdPackingList = e.Value.IdPackingList;
                lstCargoExtra.AddRange(SelectCargoExtra(cargoExtraFinder));
            }
            
            lstBL[0].LstPackingList = new List<PackingList>(dicPackingList.Values);
            lstBL[0].LstCargoExtra = lstCargoExtra;

            SelectQuotationPerEquipment(lstBL[0]);

            return lstBL[0];
        }

        /// <summary>
        /// Loads each child document of the master for a per-document update. It reloads the
        /// document by id, then attaches its packing lists (pending tabulator reset to current),
        /// candidate tabulators and charges.
        /// </summary>
        public IList<DocumentoTransporte> SelectBLSForUpdateTransportSupplier(int idBLMaster)
        {
            IList<DocumentoTransporte> lstBLs = new List<DocumentoTransporte>();
            DocumentoTransporteFinder finder = new DocumentoTransporteFinder();
            finder.IdBLMaster = idBLMaster;

            IList<DocumentoTransporte> lstDocTransporteTemp = SelectDocumentoTransporte(finder);
            int count = 0;

            foreach (DocumentoTransporte e in lstDocTransporteTemp)
            {                
                // The object returned is the one reloaded by id, not the row from the finder
                // query.
                DocumentoTransporte documentoTransporte = SelectDocumentoTransporte(e.IdDocumentoTransporte);
                lstBLs.Add(documentoTransporte);
                
                PackingListFinder packingListFinder = new PackingListFinder();
                packingListFinder.IdBL = e.IdDocumentoTransporte;

                var lstPackingList = SelectPackingList(packingListFinder);

                foreach(PackingList a in lstPackingList)
                {
                    a.IdTabuladorNew = a.IdTabulator;
                }

                documentoTransporte.LstPackingList = lstPackingList;
                // This runs after LstPackingList is assigned, because SelectQuotationPerEquipment
                // reads that list.
                SelectQuotationPerEquipment(documentoTransporte);

                CargoExtraFinder cargoExtraFinder = new CargoExtraFinder();
                cargoExtraFinder.IdDocumentoTransporte = e.IdDocumentoTransporte;
                cargoExtraFinder.Culture = Culture;
                documentoTransporte.LstCargoExtra = SelectCargoExtra(cargoExtraFinder);

                count++;
            }

            return lstBLs;
        }

        /// <summary>
        /// Loads one document for editing. The pending tabulator of each packing list starts equal
        /// to its current one, so unchanged lists are skipped on update. Each charge is given a
        /// ServiceType derived from its Tipo.
        /// </summary>
        public DocumentoTransporte SelectBLForUpdateTransportSupplier(int idBL)
        {
            DocumentoTransporte documentoTransporte = new DocumentoTransporte();
            documentoTransporte = SelectDocumentoTransporte(idBL);
            PackingListFinder packingListFinder = new PackingListFinder();
            packingListFinder.IdBL = idBL;

            CargoExtraFinder cargoExtraFinder = new CargoExtraFinder();
            cargoExtraFinder.IdDocumentoTransporte = idBL;
            cargoExtraFinder.Culture = Culture;

            documentoTransporte.LstPackingList = SelectPackingList(packingListFinder);

            foreach (PackingList p in documentoTransporte.LstPackingList)
            {
                p.IdTabuladorNew = p.IdTabulator;
            }
            
            SelectQuotationPerEquipment(documentoTransporte);

            documentoTransporte.LstCargoExtra = SelectCargoExtra(cargoExtraFinder);

            foreach(CargoExtra c in documentoTransporte.LstCargoExtra)
            {
                c.ServiceType = GetServiceType(c.Tipo);
            }

            return documentoTransporte;
        }

        /// <summary>
        /// Fills each packing list's LstTabulador with the active tabulators for the document's
        /// route and carrier, using the pending carrier when one is set. Results are cached per
        /// equipment, cargo and service type key, so lists with the same key share one list object.
        /// </summary>
        public void SelectQuotationPerEquipment(DocumentoTransporte bl)
        {
            Dictionary<string, IList<Tabulador>> dicTabulador = new Dictionary<string, IList<Tabulador>>();
            TabuladorFinder tabuladorFinder = new TabuladorFinder();
            tabuladorFinder.IdRutaLogistica = bl.IdRutaLogistica;
            tabuladorFinder.IdProveedorTransporte = bl.IdTransportistaNew != -1 ? bl.IdTransportistaNew : bl.IdTransportista;
            tabuladorFinder.Activo = true;
            tabuladorFinder.Culture = Culture;

            foreach (PackingList p in bl.LstPackingList)
            {
                // Example: two lists with equipment 3, cargo 1 and service 2 share the key "3,1,2"
                // and cause one query. The query filters only on equipment type, so keys that
                // differ only in cargo or service type still run the same query separately.
                if (dicTabulador.ContainsKey(p.IdEquipmentType + "," + p.IdCargoType + "," + p.IdServiceType))
                {
                    p.LstTabulador = dicTabulador[p.IdEquipmentType + "," + p.IdCargoType + "," + p.IdServiceType];
                }
                else
                {
                    tabuladorFinder.IdEquipo = p.IdEquipmentType;
                    p.LstTabulador = SelectTabulador(tabuladorFinder);

                    dicTabulador[p.IdEquipmentType + "," + p.IdCargoType + "," + p.IdServiceType] = p.LstTabulador;
                }
            }
        }

        #endregion public
    }
}
