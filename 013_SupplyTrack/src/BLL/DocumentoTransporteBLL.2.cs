/*
 * Reships merchandise that already sits in packing lists onto other packing lists, and copies
 * insurance links from one transport document to another. Each public method opens a transaction
 * on the shared mapper. Every private DAL helper is handed that same mapper, so all reads and
 * inserts commit or roll back together. Source rows are kept: they are marked reshipped, and
 * copies are inserted whose IdPackingListO, IdPackingListDetailO or IdBLPackageO holds the source
 * id. The first AddMerchandise overload feeds whole packing lists to
 * CreateEquipmentsForCrossDocking, and the second moves chosen quantities into one packing list.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using System.Web;

namespace SupplyTrack.BLL
{
    public partial class DocumentoTransporteBLL : GenericBLL<DocumentoTransporte, DocumentoTransporteDAL, int, DocumentoTransporteFinder>
    {
        #region Metodos Handling

        /// <summary>
        /// Builds the destination packing lists for a cross-docking reship onto BL idBL and returns
        /// the ones it inserted. It opens no transaction of its own; it works inside the caller's
        /// and rolls that transaction back itself when anything fails.
        /// </summary>
        private IList<PackingList> CreateEquipmentsForCrossDocking(int idBL, IList<PackingList> lisPackingList)
        {
            IList<PackingList> resultado = new List<PackingList>();
            try
            {
                // An id below 1 is rejected before any row is written, so this failure leaves the
                // database unchanged.
                if (idBL < 1)
                {
                    throw new SupplyTrackValidationException("1BLL218");
                }

                ValidateReship(lisPackingList);

                CargoRelease cargoRelease = new CargoRelease();
                PackingList packingList = new PackingList();

                RelCargoReleaseDetailFinder relCRDFinder = new RelCargoReleaseDetailFinder();
                IList<RelCargoReleaseDetailReceptionDetail> lisRelCRDRD;

                BLPackageFinder blPackageFinder = new BLPackageFinder();
                IList<BLPackage> lisBLPackageFinder;

                PackageIdentifierFinder pkIdentifierFinder = new PackageIdentifierFinder();
                // Created once with CrossDocking set and reused for every package; the loops below
                // reassign only its cargo release, packing list and package ids.
                pkIdentifierFinder.CrossDocking = true;


                //obtengo si ya hay mercancia en el BL
                PackingListFinder plfinalE = new PackingListFinder();
                plfinalE.IdTransportDocument = idBL;
                // Packing lists already on the target BL; only its first entry is read, and only
                // when a new packing list is created.
                IList<PackingList> lisPackingListFinal = SelectPackingList(plfinalE);

                //diccionario que contendra los packingList que se agregaran
                Dictionary<int, Dictionary<string, PackingList>> diPackingList = new Dictionary<int, Dictionary<string, PackingList>>();
                // The dictionary is keyed by IdBLMaster, then by new equipment number. Example:
                // inputs A and B with IdBLMaster 7 and NewEquipmentNumber "E1" share one new
                // packing list, created for A and reused for B. A third input with "E2" gets its
                // own packing list. Inputs whose IdBLMaster is 0 or below are never cached, so
                // each of them gets a separate copy.
                foreach (PackingList pl in lisPackingList)
                {
                    PackingListFinder plfinal = new PackingListFinder();
                    plfinal.IdPackingList = pl.IdPackingList;
                    // Reloads the source row and uses the first match. The same object first marks
                    // the source as reshipped and is then reused as the template for the copy.
                    packingList = this.SelectPackingList(plfinal)[0];
                    packingList.ReShipped = true;
                    // The update runs before any field is overwritten, so the source row only gets
                    // ReShipped set to true. After the field changes below, this same object is
                    // inserted as a new row.
                    this.UpdatePackingList(packingList);

                    //validando si se puede reusar el packing que ya se seleccionó en una iteración anterior para el mismo BL master
                    //para validar que tenga un IdBLMaster y que se encuentre en el diccionario
                    //para que las mercancías no vayan todas a un mismo packing list y se rompa el Cross Docking
                    if (packingList.IdBLMaster > 0 && diPackingList.ContainsKey(packingList.IdBLMaster) && diPackingList[packingList.IdBLMaster] != null && diPackingList[packingList.IdBLMaster].ContainsKey(pl.NewEquipmentNumber) && diPackingList[packingList.IdBLMaster][pl.NewEquipmentNumber] != null)
                    {
                        // The source's reception details and packages are appended to the packing
                        // list created earlier, and nothing is added to the result list.
                        packingList = diPackingList[packingList.IdBLMaster][pl.NewEquipmentNumber];

                    }
                    else
                    {
                        // From here the object describes the new packing list on BL idBL, with
                        // totals reset so no amount carries over from the source.
                        packingList.IdBL = idBL;
                        packingList.TotalAmountDeclared = 0.0;
                        packingList.TotalAmountDeclaredUSD = 0.0;
                        packingList.TotalAmount = 0.0;
                        packingList.TotalAmountUSD = 0.0;
                        
                        if (lisPackingListFinal.Count > 0)
                            packingList.IdCurrency = lisPackingListFinal[0].IdCurrency;

                        packingList.IdTabulator = -1;
                        packingList.IdCurrency = -1;
                        packingList.ReceptionYMS = false;
                        packingList.ReceptionWMS = false;

                        // Links the copy back to its source. The copy itself is not reshipped, and
                        // it takes the equipment number and payment type chosen by the caller.
                        packingList.IdPackingListO = pl.IdPackingList;
                        packingList.ReShipped = false;
                        packingList.EquipmentNumber = pl.NewEquipmentNumber;
                        packingList.PaymentType = pl.PaymentType;
                        // The returned id replaces the source id on this object. From this point
                        // packingList.IdPackingList names the destination used for details and
                        // packages, while pl.IdPackingList still names the source.
                        packingList.IdPackingList = this.InsertPackingList(packingList);
                        resultado.Add(packingList);

                        //agregando el packing al diccionario
                        if (packingList.IdBLMaster > 0)
                        {
                            // Creates the inner map for a BL master the first time that master is
                            // seen. An input that repeats a stored master and equipment number is
                            // caught by the reuse branch above, so the Add below does not meet a
                            // key that is already present.
                            if (!diPackingList.ContainsKey(packingList.IdBLMaster) || diPackingList[packingList.IdBLMaster] == null)
                                diPackingList.Add(packingList.IdBLMaster, new Dictionary<string, PackingList>());

                            diPackingList[packingList.IdBLMaster].Add(pl.NewEquipmentNumber, packingList);
                        }
                    }
                
                    // Loaded once per source and handed to ReshipReceptionDetail, which then skips
                    // its own lookup. Because that lookup is skipped, a null cargo release list is
                    // enough.
                    cargoRelease = this.SelectCargoRelease(pl.IdCargoRelease);


                    // Filters by the source id from the input, not by packingList, which now holds
                    // the destination.
                    relCRDFinder.IdPackingList = pl.IdPackingList;
                    lisRelCRDRD = this.SelectRelCargoReleaseDetailReceptionDetail(relCRDFinder);
                    foreach (RelCargoReleaseDetailReceptionDetail relCRDRD in lisRelCRDRD)
                    {
                        // The full quantity of every relation is reshipped here, whereas the
                        // partial overload adds only the requested amount. Example: a Quantity of
                        // 6 sets QuantityReShipped to 6 and gives the new detail a QtyCUM of 6.
                        relCRDRD.QuantityReShipped = relCRDRD.Quantity;
                        this.UpdateRelCargoReleaseDetailReceptionDetail(relCRDRD);
                        // The empty serial list makes ReshipReceptionDetail take all of its
                        // serials from its own query of unshipped serials. Passing true marks the
                        // new detail as cross-docking.
                        this.ReshipReceptionDetail(cargoRelease, packingList.IdPackingList, relCRDRD, new List<RelPackageIdentifierSerialNumber>(), null, true, relCRDRD.Quantity);
                    }

                    blPackageFinder.IdCargoRelease = pl.IdCargoRelease;
                    blPackageFinder.IdPackingList = pl.IdPackingList;
                    lisBLPackageFinder = this.SelectBLPackage(blPackageFinder);


                    pkIdentifierFinder.IdCargoRelease = pl.IdCargoRelease;
                    pkIdentifierFinder.IdPackingList = pl.IdPackingList;
                    foreach (BLPackage blPackage in lisBLPackageFinder)
                    {
                        pkIdentifierFinder.IdBLPackage = blPackage.IdBLPackage;
                        blPackage.LstPackageIdentifier = this.SelectPackageIdentifier(pkIdentifierFinder);
                        PackageSettings package = this.SelectPackageSettings(blPackage.IdPackageSetting);

                        blPackage.IdPackingList = packingList.IdPackingList;
                        // Quantity and bulk quantity are rebuilt from the identifiers found with
                        // the cross-docking filter rather than copied. Example: a package matching
                        // 4 identifiers gets a copy with Quantity 4 and BulkQuantity 4.
                        blPackage.Quantity = blPackage.LstPackageIdentifier.Count;
                        blPackage.BulkQuantity = blPackage.Quantity;
                        blPackage.QtyCUM = 0;
                        blPackage.BulkQuantityWMS = 0;
                        // Captured before AddBLPackage below overwrites IdBLPackage with the
                        // copy's id.
                        blPackage.IdBLPackageO = blPackage.IdBLPackage;

                        // A SettingNumber of 0 gives the copy its own settings row, with each zero
                        // foreign key stored as -1. Any other value leaves the copy pointing at
                        // the source package's settings.
                        if (package.SettingNumber == 0)
                        {
                            package.IdPart = (package.IdPart == 0) ? -1 : package.IdPart;
                            package.IdModel = (package.IdModel == 0) ? -1 : package.IdModel;
                            package.IdCustomer = (package.IdCustomer == 0) ? -1 : package.IdCustomer;
                            package.IdSupplier = (package.IdSupplier == 0) ? -1 : package.IdSupplier;
                            package.IdPackageType = (package.IdPackageType == 0) ? -1 : package.IdPackageType;
                            package.IdMaterialType = (package.IdMaterialType == 0) ? -1 : package.IdMaterialType;
                            package.IdUseType = (package.IdUseType == 0) ? -1 : package.IdUseType;
                            package.IdUMC = (package.IdUMC == 0) ? -1 : package.IdUMC;
                            package.IdUMPackage = (package.IdUMPackage == 0) ? -1 : package.IdUMPackage;
                            blPackage.IdPackageSetting = this.InsertPackageSettings(package);
                        }

                        //Ingreso del nuevo BL Package (Igualito pero con PL de destino)
                        blPackage.IdBLPackage = this.AddBLPackage(blPackage);
                        // Each identifier is reshipped against the copy, which by now carries the
                        // destination packing list and its new id.
                        foreach (PackageIdentifier pkIdentifier in blPackage.LstPackageIdentifier)
                        {
                            this.ReshipPackageIdentifier(cargoRelease, blPackage, pkIdentifier, -1, true);
                        }
                    
                    }

                    // Recomputed after each source packing list, so a cargo release shared by
                    // several inputs is written once for each of them.
                    cargoRelease.ReShipped = this.CargoReleaseReshipped(cargoRelease.IdCargoRelease);
                    this.UpdateCargoRelease(cargoRelease);
                }
            }
            catch (SupplyTrackException ex)
            {
                // Rolls back only when a session is open, then rethrows domain exceptions as they
                // are. The branch below wraps any other exception with the connection, the login
                // and the request URL, so it needs HttpContext.Current to be available.
                if (this.mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (this.mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            // Holds only the newly inserted packing lists; sources merged into a cached copy add
            // nothing.
            return resultado;
        }

        /// <summary>
        /// Cross-docking entry point. It widens the selection with sibling packing lists of the
        /// same BL master, creates the destination packing lists on BL idBL, and relates quotations
        /// to them, all in one transaction.
        /// </summary>
        public void AddMerchandise(int idBL, IList<PackingList> lisPackingList)
        {
            try
            {
                mapper.BeginTransaction();

                IList<PackingList> lisPackingList2 = new List<PackingList>();
                // Ids already queued, so each packing list enters the work list once, even when it
                // is both selected and found as a sibling.
                List<int> added = new List<int>();
                foreach (PackingList pl in lisPackingList)
                {
                    if (added.IndexOf(pl.IdPackingList) < 0)
                    {
                        // For a packing list under a BL master, the other packing lists with the
                        // same master, cargo release and equipment number are queued too, so the
                        // whole group moves together.
                        if (pl.IdBLMaster > 0)
                        {
                            PackingListFinder plfinal = new PackingListFinder();
                            plfinal.IdBLMaster = pl.IdBLMaster;
                            plfinal.IdCargoRelease = pl.IdCargoRelease;
                            plfinal.EquipmentNumber = pl.EquipmentNumber;
                            plfinal.NotEqualIdPL = true;
                            plfinal.IdPackingList = pl.IdPackingList;
                            plfinal.Culture = Culture;

                            IList<PackingList> packingMaster = SelectPackingList(plfinal);
                            if (packingMaster != null && packingMaster.Count > 0)
                            {
                                foreach (PackingList packPl in packingMaster)
                                {
                                    if (added.IndexOf(packPl.IdPackingList) < 0)
                                    {
                                        // Siblings inherit the selection's target equipment,
                                        // payment type, cargo release and master, which puts them
                                        // in the same cached copy downstream. Example: selecting
                                        // 10 under master 5, with siblings 11 and 12, queues 11,
                                        // 12, then 10; a later selection of 11 is skipped.
                                        packPl.NewEquipmentNumber = pl.NewEquipmentNumber;
                                        packPl.PaymentType = pl.PaymentType;
                                        packPl.IdCargoRelease = pl.IdCargoRelease;
                                        packPl.IdBLMaster = pl.IdBLMaster;
                                        lisPackingList2.Add(packPl);
                                        added.Add(packPl.IdPackingList);
                                    }
                                }
                            }
                        }

                        lisPackingList2.Add(pl);
                        added.Add(pl.IdPackingList);
                    }
                }

                // The copies returned by CreateEquipmentsForCrossDocking become the BL's
                // LstPackingList, which RelateQuotationToEquipment then receives.
                DocumentoTransporte docT = SelectDocumentoTransporte(idBL);
                docT.LstPackingList = this.CreateEquipmentsForCrossDocking(idBL, lisPackingList2);
                if (docT != null) RelateQuotationToEquipment(docT);

                // Commits only after packing lists, details, packages and quotation links are all
                // written. Any exception rolls the transaction back and is rethrown.
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Inserts a package settings row through the shared mapper and returns its new id, which
        /// is also stored on the object. DAL errors become a plain Exception that keeps only the
        /// location text and the inner message.
        /// </summary>
        private int InsertPackageSettings(PackageSettings packageSettings)
        {
            PackageSettingsDAL pkDAL = new PackageSettingsDAL();
            pkDAL.Map = this.mapper;
            try
            {
                packageSettings.IdPackageSetting = pkDAL.Insert(packageSettings);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:PackageSettingsDAL; Method:Insert;\n" + ex.Message);
            }
            return packageSettings.IdPackageSetting;
        }

        /// <summary>
        /// Loads one package settings row through the shared mapper and wraps DAL errors in the
        /// same way.
        /// </summary>
        private PackageSettings SelectPackageSettings(int idPackageSetting)
        {
            PackageSettings pkSettings;
            PackageSettingsDAL pkDAL = new PackageSettingsDAL();
            pkDAL.Map = this.mapper;
            try
            {
                pkSettings = pkDAL.Select(idPackageSetting);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:PackageSettingsDAL; Method:Select;\n" + ex.Message);
            }
            return pkSettings;
        }

        /// <summary>
        /// Partial reship into the existing packing list idPackingList. It moves the given
        /// reception-detail quantities and the requested number of identifiers from each BL
        /// package, in one transaction.
        /// </summary>
        public void AddMerchandise(int idPackingList, IList<ReceptionDetail> lisReceptionDetail, IList<BLPackage> lisBLPackage)
        {

            // These checks run before the transaction starts, so a rejection needs no rollback.
            if (idPackingList < 1)
            {
                throw new SupplyTrackValidationException("1BLL173");
            }

            ValidateReship(lisReceptionDetail);
            ValidateReship(lisBLPackage);

            try
            {
                mapper.BeginTransaction();

                //cargo releases afectados por el reship
                List<CargoRelease> lisCargoRelease = new List<CargoRelease>();

                // Reused across passes; all three of its fields are reassigned each time.
                RelCargoReleaseDetailFinder relCRDFinder = new RelCargoReleaseDetailFinder();
                RelCargoReleaseDetailReceptionDetail relCRDRD = new RelCargoReleaseDetailReceptionDetail();

                foreach (ReceptionDetail rd in lisReceptionDetail)
                {
                    relCRDFinder.IdCargoReleaseDetail = rd.IdCargoReleaseDetail;
                    relCRDFinder.IdReceptionDetail = rd.IdReceptionDetail;
                    // A storage id below 1, for example -1, is sent to the lookup as 0.
                    relCRDFinder.IdStorageWMS = (rd.IdStorageWMS < 1) ? 0 : rd.IdStorageWMS;

                    relCRDRD = this.SelectRelCargoReleaseDetailReceptionDetail(relCRDFinder)[0];
                    // Adds to the amount already reshipped, so repeated partial reships
                    // accumulate. Example: a stored 2 plus a QuantityCUM of 3 saves 5.
                    relCRDRD.QuantityReShipped = relCRDRD.QuantityReShipped + rd.QuantityCUM;
                    this.UpdateRelCargoReleaseDetailReceptionDetail(relCRDRD);
                    // Set after the update, so the stored Quantity stays as it was. The in-memory
                    // value makes ReshipReceptionDetail copy only the requested amount and move
                    // that many serials. Example: a relation of 10 with QuantityCUM 3 creates a
                    // detail with QtyCUM 3.
                    relCRDRD.Quantity = rd.QuantityCUM;
                    // Passing a null cargo release makes ReshipReceptionDetail load it and add it
                    // to lisCargoRelease, so its flag is recomputed at the end.
                    this.ReshipReceptionDetail(null, idPackingList, relCRDRD, rd.LstRPISerialNumber, lisCargoRelease, false, rd.QuantityCUM);
                }
                int remaining = 0;

                BLPackage blPackageO = new BLPackage();
                CargoRelease cargoRelease = new CargoRelease();
                PackageIdentifier pkIdentifier = new PackageIdentifier();
                PackageIdentifierFinder pkIFinder = new PackageIdentifierFinder();
                IList<PackageIdentifier> pkIdentifiersO;


                foreach (BLPackage blPackage in lisBLPackage)
                {
                    // The number of identifiers still to move for this package; the loops below
                    // count it down to 0.
                    remaining = blPackage.Quantity;
                    cargoRelease = SelectCargoRelease(blPackage.IdCargoRelease);
                    UpdateCargoReleaseList(lisCargoRelease, cargoRelease);

                    // The source package is reloaded here. The caller's blPackage supplies only
                    // ids, the requested quantity and the filters used further down.
                    blPackageO = SelectBLPackage(blPackage.IdBLPackage);

                    PackageSettings package = SelectPackageSettings(blPackageO.IdPackageSetting);

                    blPackageO.IdPackingList = idPackingList;
                    blPackageO.Quantity = blPackage.Quantity;     //Se mantiene la cantidad de bultos
                    blPackageO.BulkQuantity = blPackage.Quantity; //Se mantiene la cantidad de bultos
                    blPackageO.QtyCUM = 0;
                    blPackageO.BulkQuantityWMS = 0;
                    // Captured before AddBLPackage replaces IdBLPackage with the copy's id.
                    blPackageO.IdBLPackageO = blPackageO.IdBLPackage;

                    // Same settings rule as for cross-docking: a SettingNumber of 0 gets its own
                    // row, with each zero key stored as -1.
                    if (package.SettingNumber == 0)
                    {
                        package.IdPart = (package.IdPart == 0) ? -1 : package.IdPart;
                        package.IdModel = (package.IdModel == 0) ? -1 : package.IdModel;
                        package.IdCustomer = (package.IdCustomer == 0) ? -1 : package.IdCustomer;
                        package.IdSupplier = (package.IdSupplier == 0) ? -1 : package.IdSupplier;
                        package.IdPackageType = (package.IdPackageType == 0) ? -1 : package.IdPackageType;
                        package.IdMaterialType = (package.IdMaterialType == 0) ? -1 : package.IdMaterialType;
                        package.IdUseType = (package.IdUseType == 0) ? -1 : package.IdUseType;
                        package.IdUMC = (package.IdUMC == 0) ? -1 : package.IdUMC;
                        package.IdUMPackage = (package.IdUMPackage == 0) ? -1 : package.IdUMPackage;
                        blPackageO.IdPackageSetting = InsertPackageSettings(package);
                    }

                    //Ingreso del nuevo BL Package (Igualito pero con PL de destino)
                    blPackageO.IdBLPackage = AddBLPackage(blPackageO);
                    // Moves the identifiers attached to the loaded package first, and stops once
                    // the requested count is reached.
                    foreach (PackageIdentifier pkIdentifierP in blPackageO.LstPackageIdentifier)
                    {
                        pkIdentifier = SelectPackageIdentifier(pkIdentifierP.IdPackageIdentifier);
                        ReshipPackageIdentifier(cargoRelease, blPackageO, pkIdentifierP, -1, false);

                        remaining--;
                        if (remaining == 0)
                            break;
                    }

                    // Any shortfall is filled from the source package's identifiers that are not
                    // reshipped and not cross-docking, and that match the caller's location, WMS
                    // status and WMS location. Example: 5 requested with 3 attached leaves 2 to
                    // take from this query.
                    if (remaining > 0)
                    {
                        // Uses the caller's id, which still names the source package, because
                        // blPackageO now holds the copy's id.
                        pkIFinder.IdBLPackage = blPackage.IdBLPackage;
                        pkIFinder.IdCargoRelease = blPackage.IdCargoRelease;
                        pkIFinder.IdLocation = blPackage.IdDestinationLocation;
                        pkIFinder.IdStatusWMS = blPackage.IdStatusWMS;
                        pkIFinder.IdWMSLocation = (blPackage.IdWMSLocation < 1) ? 0 : blPackage.IdWMSLocation;
                        pkIFinder.ReShipped = false;
                        pkIFinder.CrossDocking = false;

                        pkIdentifiersO = SelectPackageIdentifier(pkIFinder);

                        foreach (PackageIdentifier pkIdentifierO in pkIdentifiersO)
                        {
                            ReshipPackageIdentifier(cargoRelease, blPackageO, pkIdentifierO, -1, false);

                            remaining--;
                            if (remaining == 0)
                                break;
                        }
                    }
                }

                // Each affected cargo release is written once here, after every detail and package
                // has moved.
                foreach (CargoRelease c in lisCargoRelease)
                {
                    c.ReShipped = CargoReleaseReshipped(c.IdCargoRelease);
                    UpdateCargoRelease(c);
                }

                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Copies insurance links onto BL idBL from the BL that owns cargo release idCargoRelease,
        /// in a transaction of its own.
        /// </summary>
        public void InsertInsurances(int idCargoRelease, int idBL)
        {


            try
            {
                mapper.BeginTransaction();

                IList<InsuranceXBillLading> loInsurancesCR = this.SelectInsuranceThroughIdBL(this.idBLThroughIdCR(idCargoRelease));
                InsuranceXBillLadingDAL dal = new InsuranceXBillLadingDAL();
                dal.Map = mapper;
                InsuranceXBillLadingFinder fnd = new InsuranceXBillLadingFinder();
                fnd.IdDocumentoTransporte = idBL;
                IList<InsuranceXBillLading> loInsurancesBL = dal.Select(fnd);

                // Source insurances already linked to the target are marked "O" in memory only,
                // which keeps them out of the inserts below.
                if (loInsurancesBL.Count > 0)
                {
                    foreach (InsuranceXBillLading loInsuranceCR in loInsurancesCR)
                    {
                        foreach (InsuranceXBillLading loInsuranceBL in loInsurancesBL)
                        {
                            if (loInsuranceCR.IdInsurance == loInsuranceBL.IdInsurance)
                                loInsuranceCR.InsuranceType = "O";
                        }
                    }
                }

                if (loInsurancesCR.Count > 0)
                {
                    foreach (InsuranceXBillLading loInsuranceCR in loInsurancesCR)
                    {
                        // Only type "I" insurances are copied. Example: a source with A and B of
                        // type "I" and C of type "O", and B already on the target, inserts only A.
                        if (loInsuranceCR.InsuranceType == "I")
                        {
                            InsuranceXBillLading loInsurance = new InsuranceXBillLading();
                            loInsurance.IdInsurance = loInsuranceCR.IdInsurance;
                            loInsurance.IdDocumentoTransporte = idBL;
                            dal.Insert(loInsurance);
                        }
                    }
                }

                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw ex;
            }
        }

        #endregion

        #region Metodos Insert

        /// <summary>
        /// Inserts a cargo extra through the shared mapper and returns the new id.
        /// </summary>
        private int InsertCargoExtra(CargoExtra obj)
        {
            try
            {
                CargoExtraDAL dal = new CargoExtraDAL();
                dal.Map = this.mapper;
                return dal.Insert(obj);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:CargoExtraDAL; Method:Insert;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Each insert helper builds its DAL on the shared mapper so the insert joins the caller's
        /// transaction. A failure is wrapped in a plain Exception that carries location text and
        /// the inner message.
        /// </summary>
        private void InsertRelReceiversBL(RelReceiversBL receiver)
        {
            RelReceiversBLDAL relRecDAL = new RelReceiversBLDAL();
            relRecDAL.Map = this.mapper;
            try
            {
                relRecDAL.Insert(receiver);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:RelReceiversBLDAL; Method:Insert;\n" + ex.Message);
            }
        }

        private void InsertRelShippersBL(RelShippersBL shipper)
        {
            RelShippersBLDAL relShiDAL = new RelShippersBLDAL();
            relShiDAL.Map = this.mapper;
            try
            {
                relShiDAL.Insert(shipper);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:RelShippersBLDAL; Method:Insert;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Stores the new id on the object and returns it.
        /// </summary>
        private int InsertTransportDocument(DocumentoTransporte transportDocument)
        {
            DocumentoTransporteDAL transDAL = new DocumentoTransporteDAL();
            transDAL.Map = this.mapper;
            try
            {
                transportDocument.IdDocumentoTransporte = transDAL.Insert(transportDocument);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:DocumentoTransporteDAL; Method:Insert;\n" + ex.Message);
            }
            return transportDocument.IdDocumentoTransporte;
        }

        /// <summary>
        /// Stores the new id on the passed object and returns it. The caller's object then refers
        /// to the new row instead of its source.
        /// </summary>
        private int InsertPackingList(PackingList packingList)
        {
            PackingListDAL pLDAL = new PackingListDAL();
            pLDAL.Map = this.mapper;
            try
            {
                packingList.IdPackingList = pLDAL.Insert(packingList);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:PackingListDAL; Method:Insert;\n" + ex.Message);
            }
            return packingList.IdPackingList;
        }

        private int InsertPackingListDetail(PackingListDetail packingListDetail)
        {
            PackingListDetailDAL pLDetailDAL = new PackingListDetailDAL();
            pLDetailDAL.Map = this.mapper;
            try
            {
                packingListDetail.IdPackingListDetail = pLDetailDAL.Insert(packingListDetail);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:PackingListDetailDAL; Method:Insert;\n" + ex.Message);
            }
            return packingListDetail.IdPackingListDetail;
        }

        private void InsertRelPackageIdentifierSerialNumber(RelPackageIdentifierSerialNumber relPackageIdentifierSerialNumber)
        {
            RelPackageIdentifierSerialNumberDAL serialNumberDAL = new RelPackageIdentifierSerialNumberDAL();
            serialNumberDAL.Map = this.mapper;
            try
            {
                serialNumberDAL.Insert(relPackageIdentifierSerialNumber);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:RelPackageIdentifierSerialNumberDAL; Method:Insert;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Stores the new BL package id on the object and returns it.
        /// </summary>
        private int InsertBLPackage(BLPackage blPackage)
        {
            BLPackageDAL blPackageDAL = new BLPackageDAL();
            blPackageDAL.Map = this.mapper;

            try
            {
                blPackage.IdBLPackage = blPackageDAL.Insert(blPackage);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:BLPackageDAL; Method:Insert;\n" + ex.Message);
            }
            return blPackage.IdBLPackage;
        }

        private int InsertPackageContent(PackageContent packageContent)
        {
            PackageContentDAL pcDAL = new PackageContentDAL();
            pcDAL.Map = this.mapper;
            try
            {
                packageContent.IdPackageContent = pcDAL.Insert(packageContent);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:PackageContentDAL; Method:Insert;\n" + ex.Message);
            }
            return packageContent.IdPackageContent;
        }

        private void InsertRelPackageContentInvoiceOrder(RelPackageContentInvoiceOrder relPackageContentInvoiceOrder)
        {
            RelPackageContentInvoiceOrderDAL rPCIOrd = new RelPackageContentInvoiceOrderDAL();
            rPCIOrd.Map = this.mapper;
            try
            {
                rPCIOrd.Insert(relPackageContentInvoiceOrder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:RelPackageContentInvoiceOrderDAL; Method:Insert;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Stores the new identifier id on the object and returns it.
        /// </summary>
        private int InsertPackageIdentifier(PackageIdentifier packageIdentifier)
        {
            PackageIdentifierDAL pkIdentifierDAL = new PackageIdentifierDAL();
            pkIdentifierDAL.Map = this.mapper;

            try
            {
                packageIdentifier.IdPackageIdentifier = packageIdentifier.IdPackageIdentifier = pkIdentifierDAL.Insert(packageIdentifier);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:PackageIdentifierDAL; Method:Update;\n" + ex.Message);
            }
            return packageIdentifier.IdPackageIdentifier;

        }

        private void InsertRelPackageIdentifierPackingListDetail(RelPackageIdentifierPackingListDetail relPackageIdentifierPackingListDetail)
        {
            RelPackageIdentifierPackingListDetailDAL pkIdentifierPLDDAL = new RelPackageIdentifierPackingListDetailDAL();
            pkIdentifierPLDDAL.Map = this.mapper;
            try
            {
                pkIdentifierPLDDAL.Insert(relPackageIdentifierPackingListDetail);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:RelPackageIdentifierPackingListDetailDAL; Method:Insert;\n" + ex.Message);
            }
        }

        private void InsertRelPLDRCRDRD(RelPackingListDetailRelCargoReleaseDetailReceptionDetail relPackingListDetailRelCargoReleaseDetailReceptionDetail)
        {
            RelPackingListDetailRelCargoReleaseDetailReceptionDetailDAL relPLDRCRDRDDAL = new RelPackingListDetailRelCargoReleaseDetailReceptionDetailDAL();
            relPLDRCRDRDDAL.Map = this.mapper;
            try
            {
                relPLDRCRDRDDAL.Insert(relPackingListDetailRelCargoReleaseDetailReceptionDetail);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:RelPackingListDetailRelCargoReleaseDetailReceptionDetailDAL; Method:Insert;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Inserts or accumulates the link between a packing list detail and a
        /// cargo-release-detail/reception-detail relation, looked up by that pair. When a row
        /// exists, its QuantityShipped is added to the new value and the row is updated. Example:
        /// an existing 4 plus a new 3 saves 7.
        /// </summary>
        private void AddRelPLDRCRDRD(RelPackingListDetailRelCargoReleaseDetailReceptionDetail relPLDRCRDRD)
        {
            try
            {
                RelFinder securFind = new RelFinder();
                securFind.MainId = relPLDRCRDRD.IdPackingListDetail;
                securFind.SecondaryId = relPLDRCRDRD.IdRelCargoReleaseDetailReceptionDetail;

                IList<RelPackingListDetailRelCargoReleaseDetailReceptionDetail> lis = SelectRelPLDRCRDRD(securFind);
                if (lis.Count > 0)
                {
                    relPLDRCRDRD.QuantityShipped += lis[0].QuantityShipped;
                    UpdateRelPLDRCRDRD(relPLDRCRDRD);
                }
                else
                {
                    InsertRelPLDRCRDRD(relPLDRCRDRD);
                }
            }
            catch (SupplyTrackException ex)
            {
                // Same rollback-and-rethrow handling as CreateEquipmentsForCrossDocking, including
                // the need for HttpContext.Current.
                if (mapper.IsSessionStarted)
                    this.mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    this.mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Copies the packing list detail behind a reception detail into idPackingListNew for
        /// relCRDRD.Quantity units. It then links the copy to the relation and reships one serial
        /// per unit.
        /// </summary>
        private void ReshipReceptionDetail(CargoRelease cargoRelease, int idPackingListNew, RelCargoReleaseDetailReceptionDetail relCRDRD, IList<RelPackageIdentifierSerialNumber> lisRelPISNParam, List<CargoRelease> lisCargoRelease, bool crossDocking, decimal quantityShipped)
        {
            CargoReleaseDetails cargoReleaseDetail = this.SelectCargoReleaseDetail(relCRDRD.IdCargoReleaseDetail);
            // A null cargo release is loaded from the cargo release detail and added to
            // lisCargoRelease. The list is only used here, so callers that pass a cargo release
            // may pass null for it.
            if (cargoRelease == null)
            {
                cargoRelease = this.SelectCargoRelease(cargoReleaseDetail.IdCargoRelease);
                UpdateCargoReleaseList(lisCargoRelease, cargoRelease);
            }
            ReceptionDetail receptionDetail = this.SelectReceptionDetail(relCRDRD.IdReceptionDetail);
            PackingListDetail packingListDetail = this.SelectPackingListDetail(receptionDetail.IdPackingListDetail);

            decimal qtyOriginal = (decimal)packingListDetail.Quantity;
            decimal qtyCUMOriginal = packingListDetail.QtyCUM;
            // Unit price of the source detail. A QtyCUM of 0 makes this decimal division throw
            // DivideByZeroException.
            decimal priceOriginal = packingListDetail.TotalValue / packingListDetail.QtyCUM;

            //Se crea el nuevo packingListDetail con los datos correspondientes
            packingListDetail.IdPackingList = idPackingListNew;
            // Recorded before AddPackingListDetail replaces IdPackingListDetail; the serial lookup
            // below uses it to find the source detail's serials.
            packingListDetail.IdPackingListDetailO = packingListDetail.IdPackingListDetail;
            packingListDetail.IdCargoRelease = cargoRelease.IdCargoRelease;
            packingListDetail.IdOriginLocation = cargoRelease.IdLocation;
            packingListDetail.IdLocation = cargoReleaseDetail.IdDestinationLocation;
            packingListDetail.QtyCUM = relCRDRD.Quantity;
            // Quantity keeps the source ratio to QtyCUM, and TotalValue keeps the unit price.
            // Example: a source with Quantity 20, QtyCUM 10 and TotalValue 500 has a price of 50.
            // Reshipping 4 units gives Quantity 8 and TotalValue 200.
            packingListDetail.Quantity = (double)(packingListDetail.QtyCUM * (qtyOriginal / qtyCUMOriginal));
            packingListDetail.QtyWhitoutPackage = relCRDRD.Quantity;
            packingListDetail.TotalValue = packingListDetail.QtyCUM * priceOriginal;
            packingListDetail.InEquipment = true;
            // The copy starts unreceived, with no RTA date and no YMS reception or location.
            packingListDetail.Recibida = false;
            packingListDetail.DateRTA = null;
            packingListDetail.YMSRecepcion = false;
            packingListDetail.IdYMSLocation = -1;
            packingListDetail.CrossDocking = crossDocking;

            packingListDetail.IdReleaseDetail = cargoReleaseDetail.IdReleaseDetail;
            packingListDetail.IdMaxMinEvent = cargoReleaseDetail.IdMaxMinEvent;

            packingListDetail.IdPackingListDetail = AddPackingListDetail(packingListDetail);

            //se realiza el insert del RelPLDRCRDRD
            RelPackingListDetailRelCargoReleaseDetailReceptionDetail relPLNDRCRDRD = new RelPackingListDetailRelCargoReleaseDetailReceptionDetail();
            relPLNDRCRDRD.IdPackingListDetail = packingListDetail.IdPackingListDetail;
            relPLNDRCRDRD.IdRelCargoReleaseDetailReceptionDetail = relCRDRD.IdRelCargoReleaseDetailReceptionDetail;
            relPLNDRCRDRD.QuantityShipped = quantityShipped;
            // QuantityShipped is merged with any existing link for the same pair.
            AddRelPLDRCRDRD(relPLNDRCRDRD);


            //Una vez guardado el nuevo registro en PackingListDetail se reciben los seriales de acuerdo a lo definido en el appendix H
            RelPackageIdentifierSerialNumberFinder relPISNFinder = new RelPackageIdentifierSerialNumberFinder();
            IList<RelPackageIdentifierSerialNumber> lisRelPISN;
            // One serial is moved per unit of relCRDRD.Quantity, and the counter drops by one for
            // each serial.
            decimal quantityTemp = relCRDRD.Quantity;
            RelPackageIdentifierSerialNumber relPISN;
            // Caller-chosen serials are handled first. Each is matched to the source detail by
            // serial id, and only the first match is reshipped.
            foreach (RelPackageIdentifierSerialNumber relPISNParam in lisRelPISNParam)
            {

                relPISN = relPISNParam;
                //se buscan los datos a crear de acuerdo al las caracteristicas de los seriales necesitados para el appendix H
                relPISNFinder.IdSerialNumber = relPISN.IdSerialNumber;
                relPISNFinder.IdPackingListDetail = packingListDetail.IdPackingListDetailO;
                lisRelPISN = SelectRelPackageIdentifierSerialNumber(relPISNFinder);
                //Se realiza el Reship del serial
                ReshipSerialNumber(packingListDetail.IdPackingListDetail, lisRelPISN[0]);
                quantityTemp--;
                if (quantityTemp == 0)
                    break; //si todos los seriales ya fueron recibidos no hacer mas inserts ni ciclos
            }
            //Si aun hay seriales pendientes por mandar recibir se realiza el mismo proceso, pero ahora directamente contra la tabla de RelPackageIdentifierSerialNumber
            if (quantityTemp > 0)
            {
                //se buscan los datos a crear de acuerdo al las caracteristicas de los seriales necesitados para el appendix H
                relPISNFinder = new RelPackageIdentifierSerialNumberFinder();
                // Serials still owed come from unshipped relations of the same reception detail,
                // cargo release detail and storage, with storage below 1 sent as 0. Cross-docking
                // passes no chosen serials, so all of its serials come from this query.
                relPISNFinder.IdReceptionDetail = relCRDRD.IdReceptionDetail;
                relPISNFinder.IdCargoReleaseDetail = relCRDRD.IdCargoReleaseDetail;
                relPISNFinder.IdStorageWMS = (relCRDRD.IdStorageWMS < 1) ? 0 : relCRDRD.IdStorageWMS;
                relPISNFinder.ReShipped = false;

                lisRelPISN = SelectRelPackageIdentifierSerialNumber(relPISNFinder);
                //se ejecuta la recepcion de los seriales
                foreach (RelPackageIdentifierSerialNumber relPISNParam in lisRelPISN)
                {
                    relPISN = relPISNParam;
                    ReshipSerialNumber(packingListDetail.IdPackingListDetail, relPISN);

                    quantityTemp--;
                    if (quantityTemp == 0)
                        break; //si todos los seriales ya fueron recibidos no hacer mas inserts ni ciclos
                }
            }
        }

        #endregion
    }
}
