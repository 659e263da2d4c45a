/*
 * Business-layer operations for packing lists: reading them with their details, package settings,
 * serial numbers, pedimentos and linked documents, and writing numbers, totals and details copied
 * from invoices. Most public methods fill one or more Finder objects, give DAL instances the
 * inherited mapper through Map so every call shares one session, and bracket the work with
 * mapper.BeginTransaction and CommitTransaction, rolling back on failure. The private helpers call
 * a single DAL with no transaction of their own, so they rely on the public caller having opened
 * one. SupplyTrackException errors are rethrown after rollback and other errors are wrapped with
 * connection, login and request URL. Some methods near the end use a freshly built DAL with no Map
 * and no transaction.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Specialises the generic business class for PackingList entities with PackingListDAL storage,
    /// int keys and PackingListFinder filters; the inherited Insert, Update, mapper, culture, li
    /// and Connection members used throughout come from that base.
    /// </summary>
    public class PackingListBLL : GenericBLL<PackingList, PackingListDAL, int, PackingListFinder>
    {
        /// <summary>
        /// The login info goes to the base class and is later read through li, both for building
        /// sibling business objects and for the login recorded in SupplyTrackUnhandledException.
        /// </summary>
        public PackingListBLL(LoginInfo info)
            : base(info)
        {
        }

        /// <summary>
        /// Retrieves an PackingList, its op details and package details
        /// </summary>
        ///<param name="idPackingList">Id the reltionship</param>
        /// <returns>An PackingList list</returns>
        public PackingList SelectDetailsWithoutPackage(int idPackingList, int idBLMaster, string equipmentNumber, bool ymsReception)
        {            
            //Select packing list
            PackingList PackingList = new PackingList();
            // The header is located by its own id, while the details loaded below come from every
            // packing list that shares the given BL master and equipment number, so one header is
            // returned carrying the loose pieces of the whole container.
            PackingListFinder PackingListFinder = new PackingListFinder();
            PackingListFinder.IdPackingList = idPackingList;

            //Created to select "Piezas Sueltas" for that container about the idPackingList
            PackingListFinder finderForContainers = new PackingListFinder();
            // Only the BL master id and equipment number are set here, so this finder matches all
            // sibling packing lists of that container, including the one named by idPackingList
            // when it shares them.
            finderForContainers.IdBLMaster = idBLMaster;
            finderForContainers.EquipmentNumber = equipmentNumber;

            // This sibling lookup runs before BeginTransaction below, through the private helper
            // that opens no transaction itself.
            IList<PackingList> lstPackingList = SelectPackingList(finderForContainers);

            string lstIdPackingList = string.Empty;

            // Builds a comma-separated id list with a trailing comma that the next step strips;
            // for lists 5 and 7 this gives "5,7," and then "5,7".
            foreach (PackingList objPackingListCI in lstPackingList)
            {
                lstIdPackingList += objPackingListCI.IdPackingList + ",";
            }
            //Eliminate the last ","
            lstIdPackingList = lstIdPackingList.Remove(lstIdPackingList.Length - 1);

            //Select packing list details
            PackingListDetailFinder packingListDetailFinder = new PackingListDetailFinder();
            // The details finder filters by the joined id list rather than a single id, keeps only
            // operations with no package, and passes the culture and the YMS reception flag
            // through to the DAL.
            packingListDetailFinder.LstIdPackingList = lstIdPackingList;
            packingListDetailFinder.Culture = culture;
            packingListDetailFinder.WithoutPackage = true;//get only the Op's without package
            packingListDetailFinder.YMSReception = ymsReception;

            // Every DAL gets the same mapper so the header, detail and package-settings reads all
            // run inside the one transaction opened below.
            PackingListDAL PackingListDAL = new PackingListDAL();
            PackingListDAL.Map = mapper;

            PackingListDetailDAL packingListDetailDAL = new PackingListDetailDAL();
            packingListDetailDAL.Map = mapper;

            PackageSettingsFinder packageSettingsFinder = new PackageSettingsFinder();
            PackageSettingsDAL packageSettingsDAL = new PackageSettingsDAL();
            packageSettingsDAL.Map = mapper;
            // The package-settings finder is created once and reused for every detail; only the
            // culture is fixed up front.
            packageSettingsFinder.Culture = culture;

            try
            {
                // The header read indexes element 0, so the id filter is expected to match at
                // least one packing list.
                mapper.BeginTransaction();
                //PackingList
                PackingList = PackingListDAL.Select(PackingListFinder)[0];
                //PackingList details
                PackingList.Details = packingListDetailDAL.Select(packingListDetailFinder);

                // For each detail the part, model, supplier and customer ids are copied onto the
                // shared finder and only active settings are requested; all four ids are
                // overwritten on every pass, so no filter value carries over from the previous
                // detail.
                for (int i = 0; i < PackingList.Details.Count; i++)
                {
                    packageSettingsFinder.IdPart = PackingList.Details[i].IdPart;
                    packageSettingsFinder.IdModel = PackingList.Details[i].IdModel;
                    packageSettingsFinder.IdSupplier = PackingList.Details[i].IdSupplier;
                    packageSettingsFinder.IdCustomer = PackingList.Details[i].IdCustomer;
                    packageSettingsFinder.Active = true;

                    //Package settings
                    PackingList.Details[i].PackageSettings = packageSettingsDAL.Select(packageSettingsFinder);
                }
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                // Application exceptions are passed up unchanged after rolling back, provided the
                // session is still open.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();

                // Any other exception is wrapped with the connection, the caller's login and the
                // current request URL; this reads HttpContext.Current, so the wrapping assumes it
                // runs inside a web request.
                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return PackingList;
        }

        /// <summary>
        /// Update the PackingList Number from PackingList
        /// </summary>
        /// <param name="idPackingList"></param>
        public void UpdatePackingListNumber(int idPackingList, string packingListNumber)
        {
            // Reads the packing list by id, replaces only its number and writes it back inside one
            // transaction; both helpers run without a transaction of their own, so this bracket is
            // the only one around the read and the write.
            mapper.BeginTransaction();
            PackingList pl = SelectPackingList(idPackingList);
            pl.PackingListNumber = packingListNumber;
            UpdatePackingList(pl);
            mapper.CommitTransaction();
        }

        /// <summary>
        /// Retrieves an PackingList, its op details and package details
        /// </summary>
        ///<param name="lstIdDetailPackingList">List of packing list details</param>
        /// <returns>An PackingList list</returns>
        public IList<PackingListDetail> SelectDetailsWithoutPackage(IList<int> lstIdDetailPackingList)
        {
            // This overload returns bare packing-list details chosen by detail id, with no header
            // and no package settings attached.
            IList<PackingListDetail> lstPackingListDetail = new List<PackingListDetail>();

            string lstConcantening = string.Empty;

            PackingListDetailDAL PackingListDetailDAL = new PackingListDetailDAL();

            // Joins the ids with a comma between items only, so [3, 8, 12] becomes "3,8,12" and a
            // single id 3 becomes "3"; an empty list leaves the string empty.
            for (int x = 0; x < lstIdDetailPackingList.Count; x++)
            {
                lstConcantening += lstIdDetailPackingList[x].ToString();
                if (!x.Equals((lstIdDetailPackingList.Count) - 1))
                {
                    lstConcantening += ",";
                }
            }

            //Select packing list details
            PackingListDetailDAL.Map = mapper;

            //filter
            PackingListDetailFinder packingListDetailFinder = new PackingListDetailFinder();
            // Filtering is by detail ids and without-package only; no YMS reception flag is set,
            // unlike the header-based overloads.
            packingListDetailFinder.LstIdPackingListDetail = lstConcantening;
            packingListDetailFinder.Culture = culture;
            packingListDetailFinder.WithoutPackage = true;

            try
            {
                mapper.BeginTransaction();

                //Select
                lstPackingListDetail = PackingListDetailDAL.Select(packingListDetailFinder);

                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                // The rollback here is not guarded by IsSessionStarted, and the new exception
                // carries only the original message text, not the original exception object.
                mapper.RollBackTransaction();

                throw new Exception("Error - Tier:DAL; Location:PackingListBLL.cs; Class:PackingListDAL; Method:SelectDetailsWithoutPackage;\n" + ex.Message);
            }

            return lstPackingListDetail;
        }

        /// <summary>
        /// Retrieves an PackingList, its op details and package details
        /// </summary>
        ///<param name="idPackingList">Id the relationship</param>
        /// <returns>An PackingList list</returns>
        public PackingList SelectDetailsWithoutPackage(int idPackingList, bool ymsReception)
        {
            //PackingList
            PackingList PackingList = new PackingList();
            // Unlike the overload that takes a BL master and equipment number, this one loads only
            // the details belonging to the single packing list given by idPackingList.
            PackingListFinder PackingListFinder = new PackingListFinder();

            PackingListFinder.IdPackingList = idPackingList;

            //PackingList Details
            PackingListDetailFinder packingListDetailFinder = new PackingListDetailFinder();
            // The detail finder uses the plain IdPackingList filter instead of a comma-separated
            // list, with the same without-package and YMS reception settings.
            packingListDetailFinder.IdPackingList = idPackingList;
            packingListDetailFinder.Culture = culture;
            packingListDetailFinder.WithoutPackage = true;//get only the Op's without package
            packingListDetailFinder.YMSReception = ymsReception;


            PackingListDAL PackingListDAL = new PackingListDAL();
            PackingListDAL.Map = mapper;

            PackingListDetailDAL packingListDetailDAL = new PackingListDetailDAL();
            packingListDetailDAL.Map = mapper;

            PackageSettingsFinder packageSettingsFinder = new PackageSettingsFinder();
            PackageSettingsDAL packageSettingsDAL = new PackageSettingsDAL();
            packageSettingsDAL.Map = mapper;
            packageSettingsFinder.Culture = culture;
            try
            {
                // The header and detail reads and every package-settings lookup share this one
                // transaction; the header read again takes element 0 of the result.
                mapper.BeginTransaction();
                //PackingList
                PackingList = PackingListDAL.Select(PackingListFinder)[0];
                //PackingList details
                PackingList.Details = packingListDetailDAL.Select(packingListDetailFinder);

                // Same per-detail lookup as the other overload: part, model, supplier and customer
                // ids plus Active = true select the package settings attached to each detail.
                for (int i = 0; i < PackingList.Details.Count; i++)
                {
                    packageSettingsFinder.IdPart = PackingList.Details[i].IdPart;
                    packageSettingsFinder.IdModel = PackingList.Details[i].IdModel;
                    packageSettingsFinder.IdSupplier = PackingList.Details[i].IdSupplier;
                    packageSettingsFinder.IdCustomer = PackingList.Details[i].IdCustomer;
                    packageSettingsFinder.Active = true;

                    //Package settings
                    PackingList.Details[i].PackageSettings = packageSettingsDAL.Select(packageSettingsFinder);
                }
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return PackingList;
        }

        /// <summary>
        /// Selects the partmodelserialnumber from all packages of the packingList
        /// </summary>
        /// <param name="idPackingList"></param>
        /// <returns></returns>
        public IList<PackageIdentifier> SelectPartModelSerialNumbers(int idPackingList)
        {
            // Works in two phases: first the package identifiers of the packing list that have
            // serial numbers, then, for each identifier, its serial-number relation rows.
            IList<PackageIdentifier> lstPartModelSN = new List<PackageIdentifier>();
            PackageIdentifierDAL pidDAL = new PackageIdentifierDAL();
            PackageIdentifierFinder pidFinder = new PackageIdentifierFinder();
            pidFinder.IdPackingList = idPackingList;
            pidFinder.Culture = culture;
            // WithSerialNumber limits the first query to identifiers flagged for serial numbers;
            // the culture is passed for localised columns.
            pidFinder.WithSerialNumber = true;

            try
            {
                //Select all parts
                mapper.BeginTransaction();
                lstPartModelSN = pidDAL.Select(pidFinder);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:PackingListBLL.cs; Class:PackageIdentifierDAL; Method:SelectPartModelSerialNumbers;\n" + ex.Message);
            }

            // The relation finder is reused; only IdPackageIdentifier changes per identifier, so
            // each pass selects only that identifier's serial numbers.
            RelPackageIdentifierSerialNumberDAL rpidsnDAL = new RelPackageIdentifierSerialNumberDAL();
            RelPackageIdentifierSerialNumberFinder rpidsnFinder = new RelPackageIdentifierSerialNumberFinder();

            try
            {
                //Select all serial numbers for all part/model
                foreach (PackageIdentifier pid in lstPartModelSN)
                {
                    rpidsnFinder.IdPackageIdentifier = pid.IdPackageIdentifier;
                    // Each identifier gets its own begin/commit pair, so a failure part-way leaves
                    // earlier identifiers already filled and rolls back only the current
                    // transaction before wrapping the error.
                    mapper.BeginTransaction();
                    pid.LstRelPackageIdentifierSerialNumber = rpidsnDAL.Select(rpidsnFinder);
                    mapper.CommitTransaction();
                }

            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:PackingListBLL.cs; Class:RelPackageIdentifierSerialNumberDAL; Method:SelectPartModelSerialNumbers;\n" + ex.Message);
            }

            return lstPartModelSN;
        }

        /// <summary>
        /// Selects the packages with serial for all packings list founded
        /// </summary>
        /// <param name="idPackingList"></param>
        /// <returns></returns>
        public IList<PackageIdentifier> SelectPackagesWithSerialNumber(int idPackingList)
        {
            // Returns package identifiers of the packing list chosen by the serial-number-package
            // flag instead of the per-part serial flag; their serial-number lists are not loaded
            // here and no culture is set.
            IList<PackageIdentifier> lstPackages = new List<PackageIdentifier>();
            PackageIdentifierDAL pidDAL = new PackageIdentifierDAL();
            PackageIdentifierFinder pidFinder = new PackageIdentifierFinder();
            pidFinder.IdPackingList = idPackingList;
            pidFinder.WithSerialNumber = false;
            pidFinder.WithSerialNumberPackage = true;

            try
            {
                //Select all parts
                mapper.BeginTransaction();
                lstPackages = pidDAL.Select(pidFinder);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:PackingListBLL.cs; Class:PackageIdentifierDAL; Method:SelectPartModelSerialNumbers;\n" + ex.Message);
            }

            return lstPackages;
        }

        /// <summary>
        /// Retrieves a list of PackingList depending on the filter
        /// </summary>
        /// <param name="packingListFinder">Id the packing</param>
        /// <returns>An PackingList list</returns>
        public override IList<PackingList> Select(PackingListFinder packingListFinder)
        {
            // Overrides the base select to add a WMS-pending mode: when either pending flag is set
            // the finder is rewritten before the query; otherwise it is passed to the DAL
            // untouched.
            IList<PackingList> lstPackingList = new List<PackingList>();
            PackingListDAL PackingListDAL = new PackingListDAL();
            PackingListDAL.Map = mapper;

            // The caller's finder object is modified in this branch, so after the call its
            // PendingForWMS is false and WMSReception is true.
            if (packingListFinder.PendingForWMS.Equals(true) || packingListFinder.YMSPendingForWMS.Equals(true))
            {
                if (packingListFinder.PendingForWMS.Equals(true))
                {
                    // When PendingForWMS is requested, the destination location decides which
                    // pending mode applies; this lookup has its own begin/commit outside any try
                    // block.
                    UbicacionDAL ubicacionDAL = new UbicacionDAL();
                    ubicacionDAL.Map = mapper;
                    Ubicacion ubicacion = new Ubicacion();
                    mapper.BeginTransaction();
                    ubicacion = ubicacionDAL.Select(packingListFinder.IdDestinationLocation);
                    mapper.CommitTransaction();

                    // A missing location or a non-YMS location clears YMSPendingForWMS. Example:
                    // PendingForWMS true with a YMS location gives YMSPendingForWMS true; with a
                    // non-YMS location it gives false.
                    if (ubicacion != null && ubicacion.YMS.Equals(true))
                        packingListFinder.YMSPendingForWMS = true;
                    else
                        packingListFinder.YMSPendingForWMS = false;
                }

                // When only YMSPendingForWMS was set on entry, the location lookup is skipped and
                // that flag keeps its caller-given value while PendingForWMS is cleared and
                // WMSReception is forced on.
                packingListFinder.PendingForWMS = false; //este para yms
                packingListFinder.IdDestinationLocation = packingListFinder.IdDestinationLocation;  //este para wms
                packingListFinder.WMSReception = true;

                // This query runs in its own begin/commit, after the location lookup's transaction
                // has been committed.
                mapper.BeginTransaction();//dentro de la otra transaccion
                lstPackingList = PackingListDAL.Select(packingListFinder);
                mapper.CommitTransaction();
            }
            else
            {
                // Plain case: the finder goes to the DAL exactly as given, inside a single
                // transaction.
                mapper.BeginTransaction();
                lstPackingList = PackingListDAL.Select(packingListFinder);
                mapper.CommitTransaction();
            }

            return lstPackingList;
        }

        /// <summary>
        /// Retrieves a list of PackingList depending on the pl
        /// </summary>
        /// <param name="idLocation">Id the packing list id</param>
        /// <returns>An PackingList list</returns>
        public IList<PackingList> SelectEquipmentForCrossDocking(int idLocation)
        {
            // Loads the packing lists at a destination location that qualify for cross-docking and
            // attaches each one's pedimentos, all within one transaction.
            try
            {
                mapper.BeginTransaction();

                // ForCrossDocking plus the destination id select the equipment; the base culture
                // localises the results.
                PackingListFinder plFinder = new PackingListFinder();
                plFinder.IdDestinationLocation = idLocation;
                plFinder.ForCrossDocking = true;
                plFinder.Culture = base.Culture;

                // Selects the equipment for crossdocking
                IList<PackingList> lstPL = SelectPackingList(plFinder);

                // Selects the list of peds of each equipment
                PedimentoFinder pedFinder = new PedimentoFinder();
                pedFinder.Culture = base.Culture;
                // One pedimento finder is reused, with only IdPackingList changed per packing
                // list, and the result is stored on the list before its numbers are appended.
                foreach (PackingList pl in lstPL)
                {
                    pedFinder.IdPackingList = pl.IdPackingList;
                    pl.LstPedimento = SelectPedimento(pedFinder);

                    // Appends the numbers of the peds associated with the equipment
                    foreach (Pedimento ped in pl.LstPedimento)
                    {
                        // Appends each full pedimento number followed by an HTML line break to
                        // whatever Pedimento already held; a null start acts as empty in C#
                        // concatenation, so pedimentos A and B give "A<br/>B<br/>".
                        pl.Pedimento = pl.Pedimento + ped.NumeroCompleto + "<br/>";
                    }
                }
                mapper.CommitTransaction();

                // Return the PL list
                return lstPL;
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        public IList<PackingList> SelectNotShippedEquipment(int idBL, PackingListFinder packingListFinder)
        {
            // Ids below 1 are rejected with a validation code before any transaction is opened.
            if (idBL < 1)
            {
                throw new SupplyTrackValidationException("1BLL218");
            }


            try
            {
                mapper.BeginTransaction();

                // The BL id is used as MainId to fetch the shipper locations linked to that BL.
                RelFinder relFinder = new RelFinder();
                relFinder.MainId = idBL;

                IList<RelShippersBL> lstRel = SelectRelShippersBL(relFinder);

                // Obtiene los ids de las ubicaciones ligadas al BL
                foreach (RelShippersBL rel in lstRel)
                {
                    // Appends to the IdShippers value already on the caller's finder. Example:
                    // links to locations 4 and 9 on an empty start give "4,9," and the trim below
                    // makes it "4,9".
                    packingListFinder.IdShippers += rel.IdShipperLocation + ",";
                }

                // Only a single trailing comma is removed, leaving a plain comma-separated list
                // for the DAL.
                if (packingListFinder.IdShippers.EndsWith(","))
                {
                    packingListFinder.IdShippers = packingListFinder.IdShippers.Substring(0, packingListFinder.IdShippers.Length - 1);
                }
                // ReShipped = false restricts the query to equipment that has not been reshipped;
                // the culture is overwritten with this object's culture.
                packingListFinder.ReShipped = false;
                packingListFinder.Culture = culture;

                // Obtiene la lista de PL
                IList<PackingList> lstPackingList = SelectPackingList(packingListFinder);

                // The four finders are created once and reused; for each packing list both the
                // cargo release id and the packing list id are overwritten before each query, then
                // shippers/consignees, invoices, orders and releases are attached to that list.
                EntidadFinder entidadFinder = new EntidadFinder();
                FacturaFinder facturaFinder = new FacturaFinder();
                OrdenFinder ordenFinder = new OrdenFinder();
                ReleaseFinder releaseFinder = new ReleaseFinder();

                // Itera la lista de PL
                foreach (PackingList packingList in lstPackingList)
                {
                    // Obtiene sus shipper/consignee
                    entidadFinder.IdCargoRelease = packingList.IdCargoRelease;
                    entidadFinder.IdPackingList = packingList.IdPackingList;
                    packingList.LstCustomerSupplier = SelectEntidad(entidadFinder);

                    // Obtiene sus facturas
                    facturaFinder.IdCargoRelease = packingList.IdCargoRelease;
                    facturaFinder.IdPackingList = packingList.IdPackingList;
                    packingList.LstInvoices = SelectFactura(facturaFinder);

                    // Obtiene sus ordenes
                    ordenFinder.IdCargoRelease = packingList.IdCargoRelease;
                    ordenFinder.IdPackingList = packingList.IdPackingList;
                    packingList.LstOrders = SelectOrden(ordenFinder);

                    //Obtiene sus Releases
                    releaseFinder.IdCargoRelease = packingList.IdCargoRelease;
                    releaseFinder.IdPackingList = packingList.IdPackingList;
                    packingList.LstRelease = SelectRelease(releaseFinder);
                }

                // All lookups, including the shipper-link read and each per-list detail query,
                // commit together here.
                mapper.CommitTransaction();

                // Retorna la lista de PL
                return lstPackingList;
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Retrieves a list of PackingList depending on the filter
        /// </summary>
        /// <returns>An PackingList list</returns>
        public IList<PackingList> SelectPackingListXBL(PackingListFinder param)
        {
            // Thin transactional wrapper around the DAL's BL-based packing list query; result
            // stays null only if an exception is thrown, and then nothing is returned.
            PackingListDAL PackingListDAL = new PackingListDAL();
            PackingListDAL.Map = mapper;

            // Holds result to return
            IList<PackingList> result = null;

            try
            {
                mapper.BeginTransaction();
                result = PackingListDAL.SelectPackingListXBL(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            // Return result
            return result;
            
        }

        /// <summary>
        /// Retrieves a list of PackingList depending on the filter
        /// </summary>
        /// <returns>An PackingList list</returns>
        public IList<PackingList> SelectPackingListXBLXEquipment(PackingListFinder param)
        {
            // Same transactional wrapper as the BL-based query, calling the DAL query that also
            // filters by equipment.
            PackingListDAL PackingListDAL = new PackingListDAL();
            PackingListDAL.Map = mapper;

            // Holds result to return
            IList<PackingList> result = null;

            try
            {
                mapper.BeginTransaction();
                result = PackingListDAL.SelectPackingListXBLXEquipment(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            // Return result
            return result;

        }


        /// <summary>
        /// Retrieves a list of PackingList depending on the filter
        /// </summary>
        /// <param name="packingListFinder">Id the packing</param>
        /// <returns>An PackingList list</returns>
        private IList<PackingList> SelectPackingList(PackingListFinder packingListFinder)
        {
            // Transaction-free helper: callers must open and commit the transaction; any error is
            // rethrown as a plain Exception whose message names the DAL class and method.
            IList<PackingList> lstPackingList = new List<PackingList>();
            PackingListDAL PackingListDAL = new PackingListDAL();
            PackingListDAL.Map = mapper;

            try
            {
                lstPackingList = PackingListDAL.Select(packingListFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListBLL.cs; Class:PackingListDAL; Method:Select;\n" + ex.Message);
            }

            return lstPackingList;
        }


        /// <summary>
        /// Selects one PL for his Id
        /// </summary>
        /// <param name="idPackingList">The packing list Id</param>
        /// <returns>An PackingList </returns>
        private PackingList SelectPackingList(int idPackingList)
        {
            //PackingList
            PackingList PackingList = new PackingList();
            // Single-record read by primary key, again without its own transaction; used by
            // UpdatePackingListNumber and UpdateTotals before they write the record back.
            PackingListDAL PackingListDAL = new PackingListDAL();
            PackingListDAL.Map = mapper;

            try
            {
                PackingList = PackingListDAL.Select(idPackingList);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListBLL.cs; Class:PackingListDAL; Method:Select;\n" + ex.Message);
            }

            return PackingList;
        }

        /// <summary>
        /// Checks whether any detail of the packing list belongs to a temporary invoice
        /// </summary>
        /// <returns>True if a temporary invoice was found</returns>
        public bool HasTemporaryInvoice(int idPackingList)
        {

            // Loads the packing list's details, then asks the purchase-invoice business object for
            // the invoice behind each detail; the result is true if any of them is temporary.
            IList<PackingListDetail> lstPackingListDetail;
            PackingListDetailFinder packingListFinder = new PackingListDetailFinder();
            PackingListDetailDAL pckDetailDAL = new PackingListDetailDAL();
            pckDetailDAL.Map = mapper;

            packingListFinder.IdPackingList = idPackingList;

            // A separate FacturaCompraBLL is built from the same login info to resolve each
            // detail's purchase invoice.
            FacturaCompraBLL facturaCompraBll = new FacturaCompraBLL(li);

            FacturaCompra facturaCompraObj;
            Boolean hasTemporaryInvoice = false;

            try
            {
                // Only the detail read is inside the transaction; the per-detail invoice lookups
                // run after the commit, still inside the try block.
                mapper.BeginTransaction();
                lstPackingListDetail = pckDetailDAL.Select(packingListFinder);
                mapper.CommitTransaction();

                // The loop does not stop at the first temporary invoice, so every detail's invoice
                // is looked up; details with no invoice found are skipped.
                foreach (PackingListDetail detalleListaEmpaque in lstPackingListDetail)
                {
                    facturaCompraObj = facturaCompraBll.SelectObjectFacturaCompraOfDetail(detalleListaEmpaque.IdInvoiceDetail);

                    if (facturaCompraObj != null)
                        if (facturaCompraObj.Temporary) hasTemporaryInvoice = true;
                }
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }


            return hasTemporaryInvoice;
        }


        /// <summary>
        /// Update the PackingList
        /// </summary>
        private void UpdatePackingList(PackingList packingList)
        {
            // Transaction-free write helper; the caller's transaction decides whether the update
            // is kept.
            PackingListDAL PackingListDAL = new PackingListDAL();
            PackingListDAL.Map = mapper;

            try
            {
                PackingListDAL.Update(packingList);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListBLL.cs; Class:PackingListDAL; Method:Update;\n" + ex.Message);
            }
        }

        //rellena los shipper y consignee
        private IList<RelShippersBL> SelectRelShippersBL(RelFinder relFinder)
        {
            // Loads the shipper-location links of a BL for SelectNotShippedEquipment, using the
            // caller's transaction.
            RelShippersBLDAL relShippersBLDAL = new RelShippersBLDAL();
            relShippersBLDAL.Map = mapper;

            try
            {
                return relShippersBLDAL.Select(relFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListBLL.cs; Class:RelShippersBLDAL; Method:Select;\n" + ex.Message);
            }
        }

        private IList<Entidad> SelectEntidad(EntidadFinder entidadFinder)
        {
            // Loads shipper and consignee entities for one packing list and cargo release, as
            // filtered by the caller.
            EntidadDAL entidadDAL = new EntidadDAL();
            entidadDAL.Map = mapper;

            try
            {
                return entidadDAL.Select(entidadFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListBLL.cs; Class:EntidadDAL; Method:Select;\n" + ex.Message);
            }
        }

        private IList<Factura> SelectFactura(FacturaFinder facturaFinder)
        {
            // Loads invoices for one packing list and cargo release inside the caller's
            // transaction.
            FacturaDAL facturaDAL = new FacturaDAL();
            facturaDAL.Map = mapper;

            try
            {
                return facturaDAL.Select(facturaFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListBLL.cs; Class:FacturaDAL; Method:Select;\n" + ex.Message);
            }
        }

        private IList<Orden> SelectOrden(OrdenFinder ordenFinder)
        {
            // Loads orders for one packing list and cargo release inside the caller's transaction.
            OrdenDAL ordenDAL = new OrdenDAL();
            ordenDAL.Map = mapper;

            try
            {
                return ordenDAL.Select(ordenFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListBLL.cs; Class:OrdenDAL; Method:Select;\n" + ex.Message);
            }
        }

        //rellena los detalles
        private IList<PackingListDetail> SelectPackingListDetail(PackingListDetailFinder finder)
        {
            try
            {
                // Detail read used by UpdateTotals; the DAL is built inside the try block, so even
                // a construction error is wrapped.
                PackingListDetailDAL dao = new PackingListDetailDAL();
                dao.Map = mapper;

                return dao.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListBLL.cs; Class:PackingListDetailDAL; Method:Select;\n" + ex.Message);
            }
        }

        private IList<BLPackage> SelectBLPackage(BLPackageFinder finder)
        {
            try
            {
                // Package read used by UpdateTotals to fetch bulk packages; its error message
                // names the DAL with the spelling shown.
                BLPackageDAL dao = new BLPackageDAL();
                dao.Map = mapper;

                return dao.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListBLL.cs; Class:BLPacakgeDAL; Method:Select;\n" + ex.Message);
            }
        }

        
        /// <summary>
        /// Selects the pedimento
        /// </summary>
        /// <param name="pedimentoFinder"></param>
        /// <returns></returns>
        private IList<Pedimento> SelectPedimento(PedimentoFinder pedimentoFinder)
        {
            // Pedimento read used by SelectEquipmentForCrossDocking for each packing list.
            PedimentoDAL pedimentoDAL = new PedimentoDAL();
            pedimentoDAL.Map = mapper;

            try
            {
                return pedimentoDAL.Select(pedimentoFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListBLL.cs; Class:PedimentoDAL; Method:Select;\n" + ex.Message);
            }
        }

        //trae una parte
        private Parte SelectParte(int id)
        {
            try
            {
                // Reads one part by id, passing this object's culture to the DAL for localised
                // values.
                ParteDAL dao = new ParteDAL();
                dao.Map = mapper;

                return dao.Select(id,culture);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListBLL.cs; Class:ParteDAL; Method:Select;\n" + ex.Message);
            }
        }

        //trae un modelo
        private Modelo SelectModelo(int id)
        {
            try
            {
                // Reads one model by id inside the caller's transaction.
                ModeloDAL dao = new ModeloDAL();
                dao.Map = mapper;

                return dao.Select(id);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListBLL.cs; Class:ModeloDAL; Method:Select;\n" + ex.Message);
            }
        }

        //trae un package settings
        private PackageSettings SelectPackageSettings(int id)
        {
            try
            {
                // Reads one package-settings record by id; UpdateTotals uses its dimensions for
                // bulk-package volume.
                PackageSettingsDAL dao = new PackageSettingsDAL();
                dao.Map = mapper;

                return dao.Select(id);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListBLL.cs; Class:PackageSettingsDAL; Method:Select;\n" + ex.Message);
            }
        }
        
        //trae lo del release
        private IList<Release> SelectRelease(ReleaseFinder finder)
        {
            try
            {
                // Release read used by SelectNotShippedEquipment for each packing list.
                ReleaseDAL dao = new ReleaseDAL();
                dao.Map = mapper;

                return dao.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListBLL.cs; Class:ReleaseDAL; Method:Select;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Actualiza los totales volumen y peso del PackingList
        /// </summary>
        /// <param name="idPackingList">Identificador del packing list a actualizar</param>
        public void UpdateTotals(int idPackingList)
        {
            // Ids below 1 are rejected before any database work, with validation code 1BLL173.
            if (idPackingList < 1)
            {
                throw new SupplyTrackValidationException("1BLL173");
            }

            try
            {
                mapper.BeginTransaction();


                // Weight and volume start at zero and collect two sources: details with no
                // package, then bulk packages.
                decimal weight = 0, volume = 0;
                //obtiene los detalles del packing list para los que no hay paquetes
                PackingListDetailFinder packingListDetailFinder = new PackingListDetailFinder();
                // Only details without a package are taken here, so packaged items count only
                // through the bulk packages summed next.
                packingListDetailFinder.IdPackingList = idPackingList;
                packingListDetailFinder.WithoutPackage = true;

                IList<PackingListDetail> lstPackingListDetails = SelectPackingListDetail(packingListDetailFinder);

                //toma los valores del peso y volumen
                foreach (PackingListDetail detail in lstPackingListDetails)
                {
                    // A detail contributes its without-package net weight as is, but its volume is
                    // unit volume times the quantity without package; for example 10 net weight,
                    // volume 0.5 and quantity 4 give weight 10 and volume 2.
                    weight += detail.NWWithoutPackage;

                    volume += detail.Volume * (decimal)detail.QtyWhitoutPackage;

                }

                //obtiene los paquetes bulk asociados
                BLPackageFinder finder = new BLPackageFinder();
                // Only bulk packages of this packing list are summed in the second pass.
                finder.IdPackingList = idPackingList;
                finder.BulkPackage = true;
                IList<BLPackage> lstPackages = SelectBLPackage(finder);

                PackageSettings packageSettings = null;

                //obtiene los datos del paquete
                foreach (BLPackage item in lstPackages)
                {
                    // A bulk package adds gross weight times bulk quantity, and height × width ×
                    // large of its settings times bulk quantity; gross weight 3, quantity 2 and
                    // dimensions 1×2×3 add 6 to the weight and 12 to the volume, so the earlier 10
                    // and 2 become 16 and 14.
                    weight += item.GrossWeight * (decimal)item.BulkQuantity;

                    //Package settings
                    packageSettings = SelectPackageSettings(item.IdPackageSetting);

                    volume += packageSettings.Height * packageSettings.Width * packageSettings.Large * (decimal)item.BulkQuantity;

                }

                // Obtiene el packing list
                PackingList plObj = SelectPackingList(idPackingList);

                // Setea los totales obtenidos
                plObj.TotalWeight = weight;
                // The stored totals are overwritten, not added to, so repeating the call with
                // unchanged data gives the same result.
                plObj.TotalVolume = volume;

                // Almacena en base de datos
                UpdatePackingList(plObj);

                // The reads, the totals calculation and the write back are committed together.
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            //Actualizar fletes
            try
            {
                // The estimated freight update runs only after the totals transaction has
                // committed, with the application connection string, outside the mapper session; a
                // failure here cannot roll back the new totals.
                MELTEMEX.SupplyTrack.Clases.clsDocumentoTransporte.ActualizaFleteEstimado(SupplyTrack.Tools.ApplicationSettings.ConnectionString, idPackingList);
            }
            catch (SupplyTrackException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Inserts the PackingListDetail from the invoice
        /// </summary>
        public void InsertPackingListDetailsFromInvoice(int IdInvoice, int IdPackingList)
        {
            // Passes invoice and packing list ids to a single DAL insert inside its own
            // transaction; every failure, including SupplyTrackException, is wrapped as unhandled.
            PackingListDAL packingListDAL = new PackingListDAL();
            packingListDAL.Map = mapper;

            try
            {

                mapper.BeginTransaction();
                packingListDAL.InsertPackingListDetailsFromInvoice(IdInvoice, IdPackingList);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Updates the last transference from a given object
        /// </summary>
        /// <param name="packingListDocument">The PackingList object</param>
        public void UpdateLastTransference(SupplyTrack.Objects.PackingList packingListDocument)
        {
            // No transaction is opened here, so the caller's session decides whether the
            // last-transference update is kept.
            SupplyTrack.DAL.PackingListDAL packingListDAL = new SupplyTrack.DAL.PackingListDAL();
            packingListDAL.Map = mapper;

            try
            {
                packingListDAL.UpdateLastTransference(packingListDocument);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListBLL.cs; Class:PackingList.cs; Method:UpdateLastTransference;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Permite insertar un pck con los detalles de la factura
        /// </summary>
        /// <param name="p_idPurchaseInvoice">Identificador de la factura de compra</param>
        /// <returns></returns>
        public int CreatePackingList(int p_idPurchaseInvoice)
        {
            // Builds or reuses a default packing list for a purchase invoice and then inserts or
            // updates one packing-list detail per purchase-invoice detail, returning the packing
            // list id, -1 when insertion fails, or int.MinValue when the cargo-type catalog entry
            // is missing.
            try
            {
                //variable para controlar el proceso
                Boolean error = false;

                int idFactura = p_idPurchaseInvoice;
                // createPacking turns false when a default packing list already exists;
                // creaDetails is recomputed for every invoice detail to choose insert or update.
                Boolean createPacking = true, creaDetails = true;

                //packing 
                PackingListBLL packingListBLL = new PackingListBLL(li);
                PackingListDetailBLL packingListDetailBLL = new PackingListDetailBLL(li);
                PackingListDetail packingListDetail = new PackingListDetail();

                //factura
                FacturaBLL facturaBLL = new FacturaBLL(li);
                Factura factura = new Factura();

                //detalles factura OC
                FacturaDetalleBLL facturaDetalleBLL = new FacturaDetalleBLL(li);
                IList<FacturaDetalle> facturaDetalleList = new List<FacturaDetalle>();

                //detalle factura compra
                FacturaDetalleCompraBLL facturaCompraDetalleBLL = new FacturaDetalleCompraBLL(li);
                IList<FacturaDetalleCompra> facturaCompraDetalleList = new List<FacturaDetalleCompra>();

                //partes
                ParteBLL parteBLL = new ParteBLL(li);
                Parte parte = new Parte();
                IList<Parte> parteList = new List<Parte>();

                //Se consulta el equipo de la configuracion
                CatalogoBLL catalogoBll = new CatalogoBLL(li);

                // Default equipment and cargo type names come from the settings columns
                // DefaultEquipment and DefaultCargoType and are looked up in their catalog
                // domains.
                Catalogo objEquipo = new Catalogo();
                objEquipo.IdDominio = (int)Dominio.equipo;
                objEquipo.Name = new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("DefaultEquipment").StringResult;

                Catalogo objCargoType = new Catalogo();
                objCargoType.IdDominio = (int)Dominio.TipoDeCarga;
                objCargoType.Name = new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("DefaultCargoType").StringResult;

                IList<Catalogo> lstEquip = new List<Catalogo>();

                int idEquipo = -1;
                int idCargoType = -1;

                // The equipment id is resolved by a dedicated lookup, while the cargo type is
                // resolved as a whole catalog object by name and domain.
                idEquipo = catalogoBll.SelectEquipment(objEquipo);

                //se obtiene el equipo de la base
                objCargoType = catalogoBll.SelectCatalogoByNameAndDominio(objCargoType);

                // A missing cargo-type entry ends the method with int.MinValue before any packing
                // list is read or written.
                if (objCargoType == null || objEquipo == null) return int.MinValue;
                idCargoType = objCargoType.IdCatalogo;

                // Ids of zero or below, including the -1 defaults, abort with a plain exception
                // that the outer catch rewraps.
                if (idEquipo <= 0 || idCargoType <= 0)
                {
                    throw new Exception("Error: idEquipo Or idCargoType Value -1 or 0");
                }

                //consultamos la factura
                factura = facturaBLL.SelectfacturaById(idFactura);

                //buscamos el detale de la factura asociada a la OC
                FacturaDetalleFinder facturaDetalleFinder = new FacturaDetalleFinder();
                // The same finder filtered by invoice id feeds both the order-invoice details and
                // the purchase-invoice details queried next.
                facturaDetalleFinder.IdFactura = idFactura;
                facturaDetalleList = facturaDetalleBLL.Select(facturaDetalleFinder);

                //buscamos el detalle con datos de la factura de compra.
                facturaCompraDetalleList = facturaCompraDetalleBLL.Select(facturaDetalleFinder);

                //creamos el packing list 
                PackingList packing = new PackingList()
                {
                    IdEquipmentType = idEquipo,
                    IdCurrency = factura.IdMoneda,
                    EquipmentNumber = factura.NumeroFactura,
                    ReceptionYMS = false,
                    ReceptionWMS = false,
                    TotalVolume = 0,
                    TotalWeight = 0,
                    IdCargoType = idCargoType
                };

                // The new packing list carries the invoice currency, uses the invoice number as
                // equipment number, starts with zero totals and both receptions off; it is first
                // used as the pattern for finding an existing default list.
                IList<PackingList> lstPackingList = new List<PackingList>();

                //se trae los packing por default
                lstPackingList = packingListBLL.SelectDefaultPackingList(packing);

                //revisa si hay alguna pck por default
                if (lstPackingList.Count > 0)
                {
                    //se coloca false el determinador de insercion.
                    createPacking = false;
                }

                //si no hay error 
                if (!error)
                {
                    // With no default list found the new one is inserted and its id kept on the
                    // shared detail object; an insert result of -1 marks the run as failed.
                    if (createPacking)
                    {
                        int idPackingList = -1;
                        idPackingList = packingListBLL.Insert(packing);

                        if (idPackingList == -1)
                        {
                            error = true;
                        }
                        else
                        {
                            packingListDetail.IdPackingList = idPackingList;
                        }
                    }
                    else
                    {
                        // With a default list found, its id is put on the new object and that
                        // record is updated with the values built from the invoice, then reused
                        // for the details.
                        packing.IdPackingList = lstPackingList[0].IdPackingList;
                        packingListBLL.Update(packing);
                        packingListDetail.IdPackingList = lstPackingList[0].IdPackingList;
                    }

                    if (!error)
                    {

                        //validamos 
                        if (facturaDetalleList.Count > 0)
                        {
                            // Details are written only when both the order-invoice and
                            // purchase-invoice detail lists are non-empty; otherwise the packing
                            // list id is returned with no details.
                            if (facturaCompraDetalleList.Count > 0)
                            {
                                //llenamos los detalles de la pck de la oc y factura compra
                                foreach (FacturaDetalleCompra items in facturaCompraDetalleList)
                                {
                                    //se setean los datos que van en la packing detail
                                    packingListDetail.IdOrderDetail = items.IdPartesXOrdenCompra;
                                    // One detail object is reused for every purchase-invoice
                                    // detail, so each field set below replaces the previous item's
                                    // value before the insert or update.
                                    packingListDetail.IdReleaseDetail = items.IdReleaseDetail;
                                    packingListDetail.IdInvoiceDetail = items.IdDetalleFactura;

                                    //se guarda en la factura
                                    packingListDetail.IdInvoiceDetail = items.IdDetalleFactura;

                                    //se guardan los datos de la unidad de medida compra.

                                    packingListDetail.IdMeasureUnit = items.IdUMP;
                                    packingListDetail.IdPart = items.IdParte;
                                    // Quantity and quantity without package take the purchase unit
                                    // amount, while the CUM fields take the other unit pair from
                                    // the same invoice row.
                                    packingListDetail.Quantity = (Double)items.CantidadUMP;
                                    packingListDetail.TotalValue = items.Total;
                                    packingListDetail.Recibida = false;
                                    packingListDetail.PackagesQuantity = 1;
                                    packingListDetail.IdLocation = factura.IdUbicacion; //wmslocationid
                                    packingListDetail.CantidadXEmpaque = 0;
                                    packingListDetail.NetWeight = 0;
                                    packingListDetail.GrossWeight = 0;
                                    packingListDetail.CantCruzadaUMP = 0;
                                    packingListDetail.IdOriginLocation = factura.IdUbicacionProveedor; //wmsClientady, wmsWareHouse
                                    packingListDetail.IdCUM = items.IdUMC;
                                    packingListDetail.QtyCUM = items.CantidadUMC;
                                    // New details start unreceived, inside the equipment, with one
                                    // package, zero weights and zero crossed quantity; the
                                    // destination and origin locations come from the invoice
                                    // header.
                                    packingListDetail.QtyWhitoutPackage = items.CantidadUMP;
                                    packingListDetail.YMSRecepcion = false;
                                    packingListDetail.InEquipment = true;

                                    parte.IdParte = items.IdParte;
                                    // Dimensions are copied from the part lookup; when several
                                    // parts are returned the last one's height, width and length
                                    // remain.
                                    parteList = parteBLL.SelectPartById(parte);

                                    if (parteList.Count > 0)
                                    {
                                        foreach (Parte itemsParte in parteList)
                                        {
                                            packingListDetail.Height = itemsParte.Height;
                                            packingListDetail.Width = itemsParte.Width;
                                            packingListDetail.Length = itemsParte.Length;
                                        }
                                    }
                                    else
                                    {
                                        //error
                                    }


                                    // An existing detail is matched by packing list, release
                                    // detail and invoice detail ids, which decides between insert
                                    // and update.
                                    PackingListDetailFinder packingListDetailFinder = new PackingListDetailFinder()
                                    {
                                        IdPackingList = packingListDetail.IdPackingList,
                                        IdReleaseDetail = packingListDetail.IdReleaseDetail,
                                        IdDetalleFactura = packingListDetail.IdInvoiceDetail
                                    };

                                    IList<PackingListDetail> lstPackingListDetail = new PackingListDetailBLL(li).Select(packingListDetailFinder);

                                    if (lstPackingListDetail.Count > 0)
                                    {
                                        creaDetails = false;
                                    }
                                    else
                                    {
                                        creaDetails = true;
                                    }

                                    if (creaDetails)
                                    {
                                        int idPackingDetail = -1;

                                        try
                                        {
                                            // The insert's returned id is not used further; any
                                            // failure propagates to the outer catch.
                                            idPackingDetail = packingListDetailBLL.Insert(packingListDetail);
                                        }
                                        catch (Exception exp)
                                        {

                                            throw exp;
                                        }
                                    }
                                    else
                                    {
                                        packingListDetailBLL.Update(packingListDetail);
                                    }


                                }
                            }
                            else
                            {
                                //no hay detalles de compra
                            }
                        }
                        else
                        {
                            //no hay detalles 
                        }
                    }
                    else
                    {
                        //no se creo el pck
                        return lstPackingList[0].IdPackingList;
                    }

                }

                // On success the id is the one carried by the detail object, which is the inserted
                // or the reused default packing list id.
                if (!error)
                {
                    return packingListDetail.IdPackingList;
                }
                else
                {
                    return -1;
                }

            }
            catch (Exception ex)
            {
                // Every failure, including validation ones, is rethrown as a plain Exception
                // keeping the message and the original as inner exception.
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Obtiene un PackingList por su numero de lista
        /// </summary>
        /// <param name="objPackingList"></param>
        /// <returns></returns>
        public PackingList GetByPackingListNumber(PackingListFinder objPackingList)
        {
            try
            {
                //Consultamos los bl por el packing list
                PackingListDAL packingListDAL = new PackingListDAL();
                // This DAL is used without assigning Map and without a transaction, unlike the
                // mapper-based methods above.
                return packingListDAL.SelectByPackingListNumber(objPackingList);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListBLL.cs; Class:PackingListDAL; Method:GetByPackingListNumber;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Obtiene un packingList por default
        /// </summary>
        /// <param name="objPackingList"></param>
        /// <returns></returns>
        private IList<PackingList> SelectDefaultPackingList(PackingList objPackingList)
        {
            // Looks up existing packing lists matching the given pattern object; CreatePackingList
            // reuses the first one when any are found.
            IList<PackingList> lstPackingList = new List<PackingList>();
            PackingListDAL packingListDAL = new PackingListDAL();

            lstPackingList = packingListDAL.SelectDefaultPackingList(objPackingList);

            return lstPackingList;
        }


        /// <summary>
        /// Direct pass-through to the DAL by pedimento id, with no transaction, no Map assignment
        /// and no error wrapping.
        /// </summary>
        public IList<PackingList> SelectPackingListByPedimento(int param)
        {
            IList<PackingList> lstPackingList = new List<PackingList>();
            PackingListDAL packingListDAL = new PackingListDAL();

            lstPackingList = packingListDAL.SelectPackingListByPedimento(param);

            return lstPackingList;
        }

        /// <summary>
        /// Direct pass-through to the DAL's external-transport-document query, with the same lack
        /// of transaction and wrapping.
        /// </summary>
        public IList<PackingList> SelectPackingListBydocTrasnpExt(int param)
        {
            IList<PackingList> lstPackingList = new List<PackingList>();
            PackingListDAL packingListDAL = new PackingListDAL();

            lstPackingList = packingListDAL.SelectPackingListBydocTrasnpExt(param);

            return lstPackingList;
        }

        /// <summary>
        /// Direct pass-through to the DAL's national-transport-document query.
        /// </summary>
        public IList<PackingList> SelectPackingListBydocTrasnpNacional(int param)
        {
            IList<PackingList> lstPackingList = new List<PackingList>();
            PackingListDAL packingListDAL = new PackingListDAL();

            lstPackingList = packingListDAL.SelectPackingListBydocTrasnpNacional(param);

            return lstPackingList;
        }

        /// <summary>
        /// Direct pass-through to the DAL's query by invoice id.
        /// </summary>
        public IList<PackingList> SelectPackingListByFactura(int param)
        {
            IList<PackingList> lstPackingList = new List<PackingList>();
            PackingListDAL packingListDAL = new PackingListDAL();

            lstPackingList = packingListDAL.SelectPackingListByFactura(param);

            return lstPackingList;
        }

        /// <summary>
        /// Direct pass-through to the DAL's query by transport type id.
        /// </summary>
        public IList<PackingList> SelectPackingListByTipoTrans(int param)
        {
            IList<PackingList> lstPackingList = new List<PackingList>();
            PackingListDAL packingListDAL = new PackingListDAL();

            lstPackingList = packingListDAL.SelectPackingListByTipoTrans(param);

            return lstPackingList;
        }

        /// <summary>
        /// Direct pass-through to the DAL's maritime-invoice query.
        /// </summary>
        public IList<PackingList> PackingListByFacturaMaritimo(int param)
        {
            IList<PackingList> lstPackingList = new List<PackingList>();
            PackingListDAL packingListDAL = new PackingListDAL();

            lstPackingList = packingListDAL.PackingListByFacturaMaritimo(param);

            return lstPackingList;
        }


        /// <summary>
        /// Inserts the given packing list straight through a new DAL and returns the DAL's insert
        /// result, with no transaction or error wrapping.
        /// </summary>
        public int InsertFromWMS(PackingList objPackingList)
        {
            PackingListDAL packingListDAL = new PackingListDAL();

            return packingListDAL.Insert(objPackingList);
        }

    }
}
