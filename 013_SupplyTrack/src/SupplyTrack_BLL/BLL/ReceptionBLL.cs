/*
 * Records a reception and everything it marks as arrived, inside one mapper transaction: the
 * header row, reception-detail rows, packing list flags, package identifiers, location inventory
 * and inspection-frequency counters. Insert stamps the company, inserts the header through
 * ReceptionDAL, runs InsertReceptionDetails, commits, and only then creates the reception-created
 * event. InsertFromWS inserts and commits the header alone. Each detail pass works in two stages:
 * loose lines from LstReceptionDetails, then contents of BL packages from LstBLPackage.
 * Inventories held in lstUpdatedInventory get history entries at the end of a pass, and every
 * failure clears that list and rolls back the open transaction.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using System.Data.SqlClient;
using SupplyTrack.Exceptions;
using SupplyTrack.Events;
using System.Data;
using System.Web;
using SupplyTrack.Util.SendAlertTools;
using InventoryEngine.Shared.Objects;
using SupplyTrack.BLL.Util;
using System.Linq;


namespace SupplyTrack.BLL
{
    public partial class ReceptionBLL : GenericBLL<Reception, ReceptionDAL, Int32, ReceptionFinder>
    {
         /// <summary>
         /// Inventories waiting for history entries. CreateHistoryEntriesForAllUpdatedInventory
         /// drains it at the end of a detail pass, and both insert methods clear it on failure, so
         /// entries from a failed call never become history in a later call.
         /// </summary>
         protected readonly List<Inventory> lstUpdatedInventory;

        private System.Web.UI.Page _ParentPage;
        /// <summary>
        /// Parent page
        /// </summary>
        public System.Web.UI.Page ParentPage
        {
            get { return this._ParentPage; }
            set { this._ParentPage = value; }
        }

        /// <summary>
        /// Boolean to determine if a notification will be send
        /// </summary>
        private bool _sendNotification;
        public bool sendNotification
        {
            get { return this._sendNotification; }
            set { this._sendNotification = value; }
        }


        #region Dictionaries

        /// <summary>
        /// Per-id lookup tables keyed by int. The constructor does not create them, so each one
        /// stays null until it is assigned.
        /// </summary>
        private IDictionary<int, Reception> dirReceptionCache;
        private IDictionary<int, IList<DocumentoTransporte>> dirListDocumentoTransporte;
        private IDictionary<int, IList<Shipper>> dirListShipper;
        private IDictionary<int, IList<OrdenCompra>> dirListOrdenCompra;
        private IDictionary<int, IList<OrdenVenta>> dirListOrdenVenta;
        private IDictionary<int, IList<Release>> dirListRelease;
        private IDictionary<int, IList<PackingList>> dirListPackingList;
        private IDictionary<int, IList<FacturaCompra>> dirListFacturaCompra;
        private IDictionary<int, IList<FacturaVenta>> dirListFacturaVenta;

        #endregion

        #region Constructors
        /// <summary>
        /// Passes the login info to GenericBLL and starts with an empty inventory list and
        /// sendNotification set to false.
        /// </summary>
        public ReceptionBLL(LoginInfo info)
            : base(info)
        {
            lstUpdatedInventory = new List<Inventory>();
            sendNotification = false;
        }
        #endregion

        #region Receptions
        /// <summary>
        /// Inserts a new reception a creates the receptions details
        /// </summary>
        /// <param name="Reception">Reception to be added</param>
        /// <returns>New reception id</returns>
        public override int Insert(Reception reception)
        {
            // The outer try wraps the whole transaction, so a failure in the header insert or
            // anywhere in InsertReceptionDetails clears lstUpdatedInventory and rolls back.
            try
            {
                // Begins the transaction before the DAL is bound, so the header insert and every
                // detail write below run in the same unit.
                mapper.BeginTransaction();
                ReceptionDAL dao = new ReceptionDAL();
                // Points the new DAL at this BLL's mapper, which holds the open transaction.
                dao.Map = this.mapper;
                // Stamps the company of the current context before storing. InsertFromWS skips
                // this step and keeps whatever IdCompany the caller set.
                reception.IdCompany = idCompany;
                try
                {
                    // The DAL returns the new key as an object. It is cast to Int32 and written
                    // back so the detail rows and package updates below can reference it.
                    reception.IdReception = (Int32)dao.Insert(reception);
                }
                catch (SqlException pk)
                {
                    // SQL Server error 2601 is a duplicate key in a unique index, reported as
                    // validation code 1BLL231. An exception thrown inside a catch clause is not
                    // caught by the sibling catch below, so it reaches the outer handlers
                    // unchanged.
                    if (pk.Number == 2601)
                    {
                        throw new SupplyTrackValidationException("1BLL231");
                    }
                    // Other SQL errors become a plain Exception with a tier and location prefix
                    // plus the original message. The outer catch then wraps that again as an
                    // unhandled exception.
                    throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:ReceptionDAL; Method:Insert;\n" + pk.Message);
                }
                catch (Exception ex)
                {
                    // Non-SQL failures of the insert get the same prefix, so every DAL failure
                    // reaches the outer catch as a plain Exception.
                    throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:ReceptionDAL; Method:Insert;\n" + ex.Message);
                }


                // Runs inside the open transaction. Any exception from it skips the commit and is
                // handled by the outer catches.
                this.InsertReceptionDetails(reception);


                // Commits only after every detail, package and inventory write has succeeded.
                mapper.CommitTransaction();

                //Evento
                using (WMSReceptionCreated _event = new WMSReceptionCreated())
                {
                    // The event gets only the new reception id and is disposed at the end of the
                    // using block. Because this happens after the commit, the event never carries
                    // an id that could still be rolled back.
                    _event.IdWMS = reception.IdReception;
                }


                return reception.IdReception;
               
            }
            catch (SupplyTrackException sEx)
            {
                // Discards inventories gathered before the failure so they get no history entries.
                lstUpdatedInventory.Clear();

                // Rolls back only while a session is open.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                // SupplyTrackException types are rethrown as they are, without extra wrapping.
                throw sEx;
            }
            catch (Exception ex)
            {
                lstUpdatedInventory.Clear();

                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

            
                // Everything else is wrapped with the connection, the login and the URL of the
                // current HTTP request. This path reads HttpContext.Current.Request, so it needs a
                // request in progress.
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        //Externar=>Consume LocalWS
        public int InsertFromWS(Reception reception)
        {
            // Uses the same header insert and error mapping as Insert. It does not set IdCompany,
            // does not insert details and creates no event.
            try
            {
                mapper.BeginTransaction();
                ReceptionDAL dao = new ReceptionDAL();
                dao.Map = this.mapper;
                try
                {
                    reception.IdReception = (Int32)dao.Insert(reception);
                }
                catch (SqlException pk)
                {
                    if (pk.Number == 2601)
                    {
                        throw new SupplyTrackValidationException("1BLL231");
                    }
                    throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:ReceptionDAL; Method:Insert;\n" + pk.Message);
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:ReceptionDAL; Method:Insert;\n" + ex.Message);
                }


                // Commits the header row only.
                mapper.CommitTransaction();

                return reception.IdReception;

            }
            catch (SupplyTrackException sEx)
            {
                // Failure handling is the same as in Insert: clear the pending inventories, roll
                // back if a session is open, then rethrow or wrap.
                lstUpdatedInventory.Clear();

                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw sEx;
            }
            catch (Exception ex)
            {
                lstUpdatedInventory.Clear();

                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();


                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        #region Pallet

        /// <summary>
        /// Creates the reception detail without product
        /// </summary>
        /// <param name="reception">Reception in which is going to be created</param>
        /// <returns>true if all the details were created; otherwise false</returns>
        private bool InsertReceptionDetails(Reception reception)
        {

            // Loads the reception's location once. Its Inspection flag decides, for every line and
            // package content below, whether inspection-frequency counters are touched.
            UbicacionBLL locationBLL = new UbicacionBLL(li);
            Ubicacion location = locationBLL.Select(reception.IdLocation);

            bool hasEverythingReceived = false;


            // One finder and one packing list variable are reused across all loops. Only
            // IdPackingListDetail is set before each lookup.
            PackingListDetailFinder plDE_Finder = new PackingListDetailFinder();
            PackingListDetail plDE = new PackingListDetail();

            // The location filter stays fixed for the whole pass. Part, model, supplier and
            // customer are reassigned before each frequency lookup.
            RelPartModelLocationFinder rpmRelFinder = new RelPartModelLocationFinder();
            rpmRelFinder.IdLocation = reception.IdLocation;
            IList<RelPartLocationSupplier> relPartListSupplier;
            IList<RelModelLocationCustomer> relModelListCustomer;

            #region Inventory
            // A single Inventory instance is refilled for each line and each content, then passed
            // to UpdateLocationInventory. IdLocation is set once here and kept for the whole pass.
            Inventory inventory = new Inventory();
            inventory.IdLocation = reception.IdLocation;
            #endregion

            #region RelPackageIdentifierSerialNumber

            RelPackageIdentifierSerialNumberFinder relPackageIdentifierSerialNumberFinder = new RelPackageIdentifierSerialNumberFinder();
            // IdReceptionDetail stays 0 on this finder. Only IdPackingListDetail changes from line
            // to line.
            relPackageIdentifierSerialNumberFinder.IdReceptionDetail = 0;
            IList<RelPackageIdentifierSerialNumber> lstRelPackageIdentifierSerialNumber;
            #endregion

            ReceptionDetail receptionDetail;

            foreach (ReceptionDetail rd in reception.LstReceptionDetails)
            {
                receptionDetail = (ReceptionDetail)rd;


                #region Packing list detail

                plDE_Finder.IdPackingListDetail = receptionDetail.IdPackingListDetail;
                // Takes the first match. An empty result throws, so every line must point at an
                // existing packing list detail.
                plDE = SelectPackingListDetail(plDE_Finder)[0];
         
                FacturaBLL invoiceDE_BLL = new FacturaBLL(li);
                Factura invoice = invoiceDE_BLL.Select(plDE.IdInvoice);
                // A missing invoice, or one with status flag C, stops the whole reception with a
                // validation error. The message gets the invoice number, or an empty string when
                // the invoice is null. The exception rolls back everything written for earlier
                // lines.
                if (invoice == null || invoice.IndicadorEstado == "C")
                    throw new SupplyTrackValidationException(string.Format(Resources.SupplyTrack.InvoiceNotAvailableToReceive, invoice == null ? string.Empty : invoice.NumeroFactura));

                #endregion

                // Frequency counters are kept only at locations that require inspection.
                if (location.Inspection)
                {
                    #region Frequency
                    rpmRelFinder.IdPart = plDE.IdPart;
                    rpmRelFinder.IdModel = plDE.IdModel;
                    rpmRelFinder.IdSupplier = plDE.IdSupplier;
                    rpmRelFinder.IdCustomer = plDE.IdCustomer;

                    // Parts are counted per part, location and supplier. Lines without a part id
                    // are counted per model, location and customer.
                    if (plDE.IdPart > 0)
                    {
                        relPartListSupplier = SelectRelPartLocationSupplier(rpmRelFinder);

                        if (relPartListSupplier.Count > 0)
                        {
                            // Counts this reception against the relation. For example, counter 2
                            // with Frequency 3 becomes 3, which is at the limit, so the inspection
                            // check below runs.
                            relPartListSupplier[0].ReceptionCounter += 1;

                            if (relPartListSupplier[0].ReceptionCounter >= relPartListSupplier[0].Frequency)
                            {
                                // Inside this branch location.Inspection is true.
                                // WithoutInspection therefore ends up as the negation of the
                                // line's own Inspection flag.
                                receptionDetail.WithoutInspection = (receptionDetail.Inspection == location.Inspection) ? false : true;

                                // The counter restarts only when the line really is inspected. A
                                // skipped inspection leaves the counter at or above Frequency, so
                                // the next reception triggers the check again.
                                if (!receptionDetail.WithoutInspection)
                                {
                                    relPartListSupplier[0].ReceptionCounter = 0;
                                }
                            }

                            // Saved whether or not the counter reached Frequency, so every
                            // reception is counted.
                            UpdateRelPartLocationSupplier(relPartListSupplier[0]);
                        }
                    }
                    else
                    {
                        // Applies the same counting rule to the model and customer relation.
                        relModelListCustomer = SelectRelModelLocationCustomer(rpmRelFinder);

                        if (relModelListCustomer.Count > 0)
                        {
                            relModelListCustomer[0].ReceptionCounter += 1;

                            if (relModelListCustomer[0].ReceptionCounter >= relModelListCustomer[0].Frequency)
                            {
                                receptionDetail.WithoutInspection = (receptionDetail.Inspection == location.Inspection) ? false : true;

                                if (!receptionDetail.WithoutInspection)
                                {
                                    relModelListCustomer[0].ReceptionCounter = 0;
                                }
                            }

                            UpdateRelModelLocationCustomer(relModelListCustomer[0]);
                        }
                    }
                    #endregion
                }

                // Links the line to the header id that the DAL insert assigned.
                receptionDetail.IdReception = reception.IdReception;

                //New difference
                InvoiceXPurchaseOrderBLL iXPurchaseOrderBLL = new InvoiceXPurchaseOrderBLL(li);
                // Looks up invoice-to-purchase-order rows for this line's release detail and
                // invoice detail. The first row's Quantity sets the expected amount when the units
                // differ.
                InvoiceXPurchaseOrderFinder invoicewpurchaseorderf = new InvoiceXPurchaseOrderFinder();
                IList<InvoiceXPurchaseOrder> invoicewpurchaseorderlst = null;
                invoicewpurchaseorderf.IdReleaseDetail = plDE.IdReleaseDetail;
                invoicewpurchaseorderf.IdInvoiceDetail = plDE.IdInvoiceDetail;
                invoicewpurchaseorderlst = iXPurchaseOrderBLL.SelectSmall(invoicewpurchaseorderf);

                ReceptionDetailBLL rdbll = new ReceptionDetailBLL(li);
                // Looks for a detail already saved for this reception and packing list line. A
                // repeated line then adds to that row instead of creating a second one.
                IList<ReceptionDetail> Ldetail = rdbll.SelectReceptionDetailByFinder(new ReceptionDetailFinder { IdReception = receptionDetail.IdReception, IdPackingListDetail = plDE.IdPackingListDetail });

                bool IsNew = true;
                decimal received = 0;
                if (Ldetail.Count > 0)
                {
                    // Accumulates the quantity. For example, a saved detail with 4 plus this
                    // line's 10 gives received 14.
                    received = Ldetail[0].QuantityCUM + receptionDetail.QuantityCUM;
                    IsNew = false;
                }
                else
                {
                    received = receptionDetail.QuantityCUM;
                }

                // When the CUM unit equals the packing list measure unit, the expected amount is
                // QtyCUM itself. For example, received 14 against QtyCUM 12 gives Difference 2.
                if (plDE.IdCUM == plDE.IdMeasureUnit)
                {
                    receptionDetail.Difference = received - plDE.QtyCUM;
                }
                else
                {
                    // Otherwise the invoice quantity is scaled by CUM per packing unit. With
                    // invoice 5, QtyCUM 12 and Quantity 6, expected is 5 × 2 = 10, so received 14
                    // gives Difference 4. This needs at least one invoice row and a nonzero
                    // Quantity, since decimal division by zero throws.
                    receptionDetail.Difference = received - (invoicewpurchaseorderlst[0].Quantity * (plDE.QtyCUM / Convert.ToDecimal(plDE.Quantity)));
                }
                
                // The whole accumulated amount counts as not yet stored.
                receptionDetail.QuantityWithoutStorage = received;

                // Lines handled in this loop are marked as received without a package.
                receptionDetail.WithoutPackage = true;
                if (IsNew)
                {
                    // A new row's id is kept on the line, and the serial-number links below use
                    // it.
                    receptionDetail.IdReceptionDetail = InsertReceptionDetail(receptionDetail);
                }
                else
                {
                    // Rewrites only the quantity, the difference and the not-stored amount on the
                    // saved row, keeping that row's id.
                    rdbll.UpdateNewReceptionDetail(new ReceptionDetail { QuantityCUM = received, Difference = receptionDetail.Difference, QuantityWithoutStorage = received, IdReceptionDetail = Ldetail[0].IdReceptionDetail });
                }


                // Marks the packing list line as received, dated with the reception date.
                plDE.Recibida = true;
                plDE.DateRTA = reception.Date;
                UpdatePackingListDetail(plDE);

                //Actualiza el Max Event
                if (plDE.IdMaxMinEvent > 0)
                {
                    // When the packing list line came from a max/min event, that event is linked
                    // to this reception.
                    MaxMinEvent maxminEvent = SelectMaxMinEvent(plDE.IdMaxMinEvent);
                    maxminEvent.IdReception = reception.IdReception;
                    UpdateMaxMinEvent(maxminEvent);
                }

                #region Location


                // Inventory is keyed either by part and supplier or by model and customer. The
                // pair that does not apply is set to -1.
                if (plDE.IdPart > 0)
                {
                    inventory.IdPart = plDE.IdPart;
                    inventory.IdModel = -1;
                    inventory.IdSupplier = plDE.IdSupplier;
                    inventory.IdCustomer = -1;
                }
                else
                {
                    inventory.IdPart = -1;
                    inventory.IdModel = plDE.IdModel;
                    inventory.IdSupplier = -1;
                    inventory.IdCustomer = plDE.IdCustomer;
                }

                inventory.IdCUM = plDE.IdCUM;
                // Stock takes this line's own QuantityCUM, not the accumulated received amount.
                inventory.Stock = receptionDetail.QuantityCUM;
                inventory.IdStatusWMS = receptionDetail.IdStatusWMS;
                inventory.IdStorehouse = receptionDetail.IdStorehouse;
                UpdateLocationInventory(inventory, null);
                #endregion

                #region RelPackageIdentifierSerialNumber

                // Every serial-number row registered for this packing list line is pointed at the
                // reception detail id.
                relPackageIdentifierSerialNumberFinder.IdPackingListDetail = receptionDetail.IdPackingListDetail;

                lstRelPackageIdentifierSerialNumber = SelectRelPackageIdentifierSerialNumber(relPackageIdentifierSerialNumberFinder);

                foreach (RelPackageIdentifierSerialNumber rel in lstRelPackageIdentifierSerialNumber)
                {
                    rel.IdReceptionDetail = receptionDetail.IdReceptionDetail;
                    UpdateRelPackageIdentifierSerialNumber(rel);
                }

                #endregion
                // A fresh finder for each iteration, so each lookup starts from defaults.
                plDE_Finder = new PackingListDetailFinder();
            }

            // Transport documents are refreshed per line unless AllowWMSWithoutTransportDocument
            // is true. There is one lookup and one UpdateBL call per line, so a packing list
            // shared by several lines is refreshed several times.
            if (reception.LstReceptionDetails.Count > 0 && !new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameBool("AllowWMSWithoutTransportDocument").BoolResult)
            {
                foreach (ReceptionDetail rd in reception.LstReceptionDetails)
                {
                    //Update BL
                    plDE_Finder.IdPackingListDetail = rd.IdPackingListDetail;
                    plDE = SelectPackingListDetail(plDE_Finder)[0];
                    UpdateBL(plDE.IdPackingList);
                }
            }

            #region Update Packages Without Pallet

            // Second stage: BL packages received as whole packages instead of loose lines.
            PackageIdentifierFinder packageIdentifierFinder = new PackageIdentifierFinder();
            List<ReceptionDetail> lstReceptionDetailToUpdate = new List<ReceptionDetail>();
            RelReceptionPackageContent relReceptionPackageContent = new RelReceptionPackageContent();
            PackageContent packageContent = new PackageContent();
            CatStatusWMS catStatusWMS = new CatStatusWMS();
            foreach (BLPackage bl in reception.LstBLPackage)
            {
                //Busca si existen paquetes para hacer match en la cedula de recepcion
                packageIdentifierFinder.IdBLPackage = bl.IdBLPackage;
                // Finds the parent packages (IdIdentifierP 0) of this BL package at its yard
                // location with its equipment flag.
                packageIdentifierFinder.IdYMSLocation = bl.IdYMSLocation;
                packageIdentifierFinder.InEquipment = bl.InEquipment;
                packageIdentifierFinder.IdIdentifierP = 0;
                IList<PackageIdentifier> lstPackageIdentifierParent = SelectPackageIdentifier(packageIdentifierFinder);
                PackageContent packageContent2;
                #region Actualiza los paquetes
                // Packages get status -1. The loop below leaves bl.IdStorehouse set to the
                // storehouse of the last content, and that value is copied to every package.
                bl.IdStatusWMS = -1;
                foreach (PackageContent pc in bl.LstPackageContent)
                {
                    packageContent2 = (PackageContent)pc;
                    bl.IdStorehouse = packageContent2.IdStorehouse;
                }
                foreach (var p in lstPackageIdentifierParent)
                {

                    // Each parent package is marked received for this reception, and its detail
                    // lines are gathered into lstReceptionDetailToUpdate.
                    p.Recived = true;
                    p.IdReception = reception.IdReception;
                    p.IdStatusWMS = bl.IdStatusWMS;
                    p.IdStorehouse = bl.IdStorehouse;
                    p.DateRTA = reception.Date;//BD Server datetime
                    UpdatePackageIdentifier(p);
                    UpdateReceptionDetailList(lstReceptionDetailToUpdate, reception.IdReception, p.IdPackageIdentifier, bl.IdYMSLocation);

                    // Child packages take their parent's status and storehouse and are gathered
                    // the same way.
                    IList<PackageIdentifier> lstPackageIdentifier = SelectPackageIdentifierChild(p.IdPackageIdentifier);
                    foreach (PackageIdentifier pii in lstPackageIdentifier)
                    {
                        pii.IdReception = reception.IdReception;
                        pii.Recived = true;
                        pii.IdStatusWMS = p.IdStatusWMS;
                        pii.IdStorehouse = p.IdStorehouse;
                        UpdatePackageIdentifier(pii);
                        UpdateReceptionDetailList(lstReceptionDetailToUpdate, reception.IdReception, pii.IdPackageIdentifier, bl.IdYMSLocation);
                    }
                }
                #region Update BL by Packingliast
                // When any parent was found, the transport documents of every BL package in the
                // reception are refreshed. This repeats for each BL package that has parents.
                if (lstPackageIdentifierParent.Count > 0)
                {
                    foreach (BLPackage bl2 in reception.LstBLPackage)
                    {
                        BLPackage blI = SelectBLPackage(bl2.IdBLPackage);
                        UpdateBL(blI.IdPackingList);
                    }
                }
                #endregion
                #endregion

                #region RelReceptionPackageContent
                // Writes one reception-to-content record for each content of this BL package.
                foreach (PackageContent pc in bl.LstPackageContent)
                {
                    packageContent2 = pc;
                    packageContent = SelectPackageContent(packageContent2.IdPackageContent);
                    // The expected total scales with the number of parent packages. For example,
                    // 20 per package and 3 packages give 60. With no parents it becomes 0.
                    packageContent.Total *= lstPackageIdentifierParent.Count;

                    relReceptionPackageContent = new RelReceptionPackageContent();
                    relReceptionPackageContent.IdReception = reception.IdReception;
                    relReceptionPackageContent.IdBLPackage = bl.IdBLPackage;
                    relReceptionPackageContent.IdYMSLocation = bl.IdYMSLocation;
                    relReceptionPackageContent.InEquipment = bl.InEquipment;
                    relReceptionPackageContent.IdPackageContent = packageContent2.IdPackageContent;
                    relReceptionPackageContent.IdStatusWMS = packageContent2.IdStatusWMS;
                    relReceptionPackageContent.IdStorehouse = packageContent2.IdStorehouse;
                    relReceptionPackageContent.Inspection = packageContent2.Inspection;
                    relReceptionPackageContent.ReceivedQuantity = packageContent2.ReceivedQuantity;
                    // Received minus expected. For example, 55 received against 60 gives
                    // Difference -5.
                    relReceptionPackageContent.Difference = packageContent2.ReceivedQuantity - packageContent.Total;
                    InsertRelReceptionPackageContent(relReceptionPackageContent);

                    // Every gathered detail is checked against this content. The list keeps
                    // growing across BL packages, so details from an earlier BL package are
                    // checked again here.
                    foreach (var rd in lstReceptionDetailToUpdate)
                    {
                        receptionDetail = (ReceptionDetail)rd;

                        #region Packing list detail

                        plDE_Finder.IdPackingListDetail = receptionDetail.IdPackingListDetail;
                        plDE = SelectPackingListDetail(plDE_Finder)[0];

                        #endregion

                        // Part, model and yard location must all match before the content's
                        // difference is applied to a detail.
                        if (plDE.IdPart == packageContent.IdPart && plDE.IdModel == packageContent.IdModel && receptionDetail.IdYMSLocation == bl.IdYMSLocation)
                        {
                            // Difference and QuantityCUM both move by the content difference. A
                            // difference of -5 lowers a matching detail's quantity by 5.
                            receptionDetail.Difference += relReceptionPackageContent.Difference;
                            receptionDetail.QuantityCUM += relReceptionPackageContent.Difference;

                            // Same frequency rule as for loose lines, but judged by the content's
                            // Inspection flag.
                            if (location.Inspection)
                            {
                                #region Frequency
                                rpmRelFinder.IdPart = plDE.IdPart;
                                rpmRelFinder.IdModel = plDE.IdModel;
                                rpmRelFinder.IdSupplier = plDE.IdSupplier;
                                rpmRelFinder.IdCustomer = plDE.IdCustomer;

                                if (plDE.IdPart > 0)
                                {
                                    relPartListSupplier = SelectRelPartLocationSupplier(rpmRelFinder);

                                    if (relPartListSupplier.Count > 0)
                                    {
                                        relPartListSupplier[0].ReceptionCounter += 1;

                                        if (relPartListSupplier[0].ReceptionCounter >= relPartListSupplier[0].Frequency)
                                        {
                                            receptionDetail.WithoutInspection = (relReceptionPackageContent.Inspection == location.Inspection) ? false : true;

                                            if (!receptionDetail.WithoutInspection)
                                            {
                                                relPartListSupplier[0].ReceptionCounter = 0;
                                            }
                                        }

                                        UpdateRelPartLocationSupplier(relPartListSupplier[0]);
                                    }
                                }
                                else
                                {
                                    relModelListCustomer = SelectRelModelLocationCustomer(rpmRelFinder);

                                    if (relModelListCustomer.Count > 0)
                                    {
                                        relModelListCustomer[0].ReceptionCounter += 1;

                                        if (relModelListCustomer[0].ReceptionCounter >= relModelListCustomer[0].Frequency)
                                        {
                                            receptionDetail.WithoutInspection = (relReceptionPackageContent.Inspection == location.Inspection) ? false : true;

                                            if (!receptionDetail.WithoutInspection)
                                            {
                                                relModelListCustomer[0].ReceptionCounter = 0;
                                            }
                                        }

                                        UpdateRelModelLocationCustomer(relModelListCustomer[0]);
                                    }
                                }
                                #endregion
                            }
                        }

                        //Actualiza el Max Event
                        if (plDE.IdMaxMinEvent > 0)
                        {
                            // Runs for every gathered detail, matched or not, so the same max/min
                            // event link can be written more than once.
                            MaxMinEvent maxminEvent = SelectMaxMinEvent(plDE.IdMaxMinEvent);
                            maxminEvent.IdReception = reception.IdReception;
                            UpdateMaxMinEvent(maxminEvent);
                        }
                    }

                    // Inventory for a content uses all four keys exactly as stored on the content.
                    // Stock is the received quantity, not the difference.
                    inventory.IdPart = packageContent.IdPart;
                    inventory.IdModel = packageContent.IdModel;
                    inventory.IdSupplier = packageContent.IdSupplier;
                    inventory.IdCustomer = packageContent.IdCustomer;
                    inventory.IdCUM = packageContent.IdCUM;
                    inventory.Stock = packageContent2.ReceivedQuantity;
                    inventory.IdStatusWMS = packageContent2.IdStatusWMS;
                    inventory.IdStorehouse = packageContent2.IdStorehouse;

                    UpdateLocationInventory(inventory, null);
                }
                #endregion
            }
            plDE_Finder = new PackingListDetailFinder();
            // Gathered details are inserted only after every BL package has been processed, so
            // they carry all the quantity and difference changes made above.
            foreach (ReceptionDetail rd in lstReceptionDetailToUpdate)
            {
                receptionDetail = (ReceptionDetail)rd;
                InsertReceptionDetail(receptionDetail);
            }

           
            #endregion

            // History entries are written after all inventory changes and before the caller
            // commits, so they are rolled back along with everything else.
            CreateHistoryEntriesForAllUpdatedInventory();

            return hasEverythingReceived;
        }

     

        #endregion

        #region Móvil
        /// <summary>
        /// Creates the reception detail without product
        /// </summary>
        /// <param name="reception">Reception in which is going to be created</param>
        /// <returns>true if all the details were created; otherwise false</returns>
        private bool InsertReceptionDetailsMobile(Reception reception)
        {

            // Mobile variant of the detail pass. Here inspection depends on whether the location
            // has any status of type I, not on the location's Inspection flag.
            StatusWMSFinder statusWMSFinder = new StatusWMSFinder();
            statusWMSFinder.IdLocation = reception.IdLocation;
            statusWMSFinder.Type = "I";
            IList<StatusWMS> lstStatusWMS = SelectStatusWMS(statusWMSFinder);

            MaterialRejectionBLL mrBLL = new MaterialRejectionBLL(li);

            bool hasEverythingReceived = false;
            ExceptionTrack exceptionTrack;
            ExceptionTrackBLL exceptionTrackBLL = new ExceptionTrackBLL(li);
            int idExceptionTrack;

            PackingListDetailFinder plDE_Finder = new PackingListDetailFinder();
            PackingListDetail plDE = new PackingListDetail();

            RelPartModelLocationFinder rpmRelFinder = new RelPartModelLocationFinder();
            rpmRelFinder.IdLocation = reception.IdLocation;
            IList<RelPartLocationSupplier> relPartListSupplier;
            IList<RelModelLocationCustomer> relModelListCustomer;

            #region Inventory
            Inventory inventory = new Inventory();
            inventory.IdLocation = reception.IdLocation;
            #endregion

            #region RelPackageIdentifierSerialNumber

            RelPackageIdentifierSerialNumberFinder relPackageIdentifierSerialNumberFinder = new RelPackageIdentifierSerialNumberFinder();
            relPackageIdentifierSerialNumberFinder.IdReceptionDetail = 0;
            IList<RelPackageIdentifierSerialNumber> lstRelPackageIdentifierSerialNumber;
            #endregion

            ReceptionDetail receptionDetail;

            foreach (ReceptionDetail rd in reception.LstReceptionDetails)
            {
                receptionDetail = (ReceptionDetail)rd;


                #region Packing list detail

                plDE_Finder.IdPackingListDetail = receptionDetail.IdPackingListDetail;
                // Takes the first match. An empty result throws. No invoice status check is made
                // on this path.
                plDE = SelectPackingListDetail(plDE_Finder)[0];

                #endregion

                #region Status WMS
                if (lstStatusWMS.Count > 0)
                {
                    #region Frequency
                    rpmRelFinder.IdPart = plDE.IdPart;
                    rpmRelFinder.IdModel = plDE.IdModel;
                    rpmRelFinder.IdSupplier = plDE.IdSupplier;
                    rpmRelFinder.IdCustomer = plDE.IdCustomer;

                    if (plDE.IdPart > 0)
                    {
                        relPartListSupplier = SelectRelPartLocationSupplier(rpmRelFinder);

                        if (relPartListSupplier.Count > 0)
                        {
                            relPartListSupplier[0].ReceptionCounter += 1;

                            if (relPartListSupplier[0].ReceptionCounter >= relPartListSupplier[0].Frequency)
                            {
                                receptionDetail.WithoutInspection = (plDE.IdStatusWMS == lstStatusWMS[0].IdStatusWMS) ? false : true;

                                if (!receptionDetail.WithoutInspection)
                                {
                                    relPartListSupplier[0].ReceptionCounter = 0;
                                }
                            }

                            UpdateRelPartLocationSupplier(relPartListSupplier[0]);
                        }
                    }
                    else
                    {
                        relModelListCustomer = SelectRelModelLocationCustomer(rpmRelFinder);

                        if (relModelListCustomer.Count > 0)
                        {
                            relModelListCustomer[0].ReceptionCounter += 1;

                            if (relModelListCustomer[0].ReceptionCounter >= relModelListCustomer[0].Frequency)
                            {
                                receptionDetail.WithoutInspection = (plDE.IdStatusWMS == lstStatusWMS[0].IdStatusWMS) ? false : true;

                                if (!receptionDetail.WithoutInspection)
                                {
                                    relModelListCustomer[0].ReceptionCounter = 0;
                                }
                            }

                            UpdateRelModelLocationCustomer(relModelListCustomer[0]);
                        }
                    }
                    #endregion
                }
                #endregion

                receptionDetail.IdReception = reception.IdReception;

                ReceptionDetailBLL rdbll = new ReceptionDetailBLL(li);
                // Difference is this line's QuantityCUM minus the invoice quantity for the packing
                // list line at its location. Nothing is accumulated from earlier rows on this
                // path.
                receptionDetail.Difference = receptionDetail.QuantityCUM - (decimal)rdbll.SelectInvoiceQtyFromIdPackingListDetail(plDE.IdPackingListDetail, plDE.IdLocation);
             
                receptionDetail.QuantityWithoutStorage = receptionDetail.QuantityCUM;

                receptionDetail.WithoutPackage = true;
                // A new detail row is always inserted, even if one already exists for the same
                // packing list line.
                receptionDetail.IdReceptionDetail = InsertReceptionDetail(receptionDetail);


                plDE.Recibida = true;
                plDE.DateRTA = reception.Date;
                UpdatePackingListDetail(plDE);

                //Actualiza el Max Event
                if (plDE.IdMaxMinEvent > 0)
                {
                    MaxMinEvent maxminEvent = SelectMaxMinEvent(plDE.IdMaxMinEvent);
                    maxminEvent.IdReception = reception.IdReception;
                    UpdateMaxMinEvent(maxminEvent);
                }

                #region Location

                // Same inventory keying as the desktop path: either part with supplier or model
                // with customer, and the other pair set to -1.
                if (plDE.IdPart > 0)
                {
                    inventory.IdPart = plDE.IdPart;
                    inventory.IdModel = -1;
                    inventory.IdSupplier = plDE.IdSupplier;
                    inventory.IdCustomer = -1;
                }
                else
                {
                    inventory.IdPart = -1;
                    inventory.IdModel = plDE.IdModel;
                    inventory.IdSupplier = -1;
                    inventory.IdCustomer = plDE.IdCustomer;
                }

                inventory.IdCUM = plDE.IdCUM;
                inventory.Stock = receptionDetail.QuantityCUM;
                inventory.IdStatusWMS = receptionDetail.IdStatusWMS;
                inventory.IdStorehouse = receptionDetail.IdStorehouse;
                UpdateLocationInventory(inventory, null);
                #endregion

                #region RelPackageIdentifierSerialNumber

                // Serial-number rows for the packing list line are pointed at the newly inserted
                // detail id.
                relPackageIdentifierSerialNumberFinder.IdPackingListDetail = receptionDetail.IdPackingListDetail;

                lstRelPackageIdentifierSerialNumber = SelectRelPackageIdentifierSerialNumber(relPackageIdentifierSerialNumberFinder);

                foreach (RelPackageIdentifierSerialNumber rel in lstRelPackageIdentifierSerialNumber)
                {
                    rel.IdReceptionDetail = receptionDetail.IdReceptionDetail;
                    UpdateRelPackageIdentifierSerialNumber(rel);
                }

                #endregion
                plDE_Finder = new PackingListDetailFinder();
            }


            // Transport documents are always refreshed here, with no settings check.
            if (reception.LstReceptionDetails.Count > 0)
            {
                foreach (ReceptionDetail rd in reception.LstReceptionDetails)
                {
                    //Update BL
                    plDE_Finder.IdPackingListDetail = rd.IdPackingListDetail;
                    plDE = SelectPackingListDetail(plDE_Finder)[0];
                    UpdateBL(plDE.IdPackingList);
                }
            }

            #region Update Packages Without Pallet

            PackageIdentifierFinder packageIdentifierFinder = new PackageIdentifierFinder();
            List<ReceptionDetail> lstReceptionDetailToUpdate = new List<ReceptionDetail>();
            RelReceptionPackageContent relReceptionPackageContent = new RelReceptionPackageContent();
            PackageContent packageContent = new PackageContent();
            CatStatusWMS catStatusWMS = new CatStatusWMS();
            String packageType = String.Empty;
            PackageContentBLL packageContentBLL = new PackageContentBLL(li);
            foreach (BLPackage bl in reception.LstBLPackage)
            {
                //Busca si existen paquetes para hacer match en la cedula de recepcion
                packageIdentifierFinder.IdBLPackage = bl.IdBLPackage;
                packageIdentifierFinder.IdYMSLocation = bl.IdYMSLocation;
                packageIdentifierFinder.InEquipment = bl.InEquipment;
                packageIdentifierFinder.IdIdentifierP = 0;
                // Parent packages of this BL package at its yard location and equipment flag, as
                // in the desktop path.
                IList<PackageIdentifier> lstPackageIdentifierParent = SelectPackageIdentifier(packageIdentifierFinder);

                #region Actualiza los paquetes
                bl.IdStatusWMS = -1;
                #region RelPackageContentPackageContentIdentifier
                PackageContent packageContent2;
                #endregion
                foreach (PackageContent pc in bl.LstPackageContent)
                {
                    packageContent2 = (PackageContent)pc;
                    bl.IdStorehouse = packageContent2.IdStorehouse;
                }
                foreach (PackageIdentifier p in lstPackageIdentifierParent)
                {
                    // A parent is marked received only when the BL package has exactly one content
                    // not yet received. This check runs before UpdateReceivedPackageContent is
                    // called for this BL package below. Id, status, storehouse and date are set
                    // either way.
                    if(packageContentBLL.SelectNotReceivedPackageContentCount(bl.IdBLPackage)==1)
                        p.Recived = true;
                    p.IdReception = reception.IdReception;
                    p.IdStatusWMS = bl.IdStatusWMS;
                    p.IdStorehouse = bl.IdStorehouse;
                    p.DateRTA = reception.Date;
                    UpdatePackageIdentifier(p);
                    UpdateReceptionDetailList(lstReceptionDetailToUpdate, reception.IdReception, p.IdPackageIdentifier, bl.IdYMSLocation);

                    // Child packages are always marked received and take their parent's status and
                    // storehouse.
                    IList<PackageIdentifier> lstPackageIdentifier = SelectPackageIdentifierChild(p.IdPackageIdentifier);
                    foreach (PackageIdentifier pii in lstPackageIdentifier)
                    {
                        pii.IdReception = reception.IdReception;
                        pii.Recived = true;
                        pii.IdStatusWMS = p.IdStatusWMS;
                        pii.IdStorehouse = p.IdStorehouse;
                        UpdatePackageIdentifier(pii);
                        UpdateReceptionDetailList(lstReceptionDetailToUpdate, reception.IdReception, pii.IdPackageIdentifier, bl.IdYMSLocation);
                    }
                }
                #region Update BL by Packingliast
                if (lstPackageIdentifierParent.Count > 0)
                {
                    foreach (BLPackage bl2 in reception.LstBLPackage)
                    {
                        BLPackage blI = SelectBLPackage(bl2.IdBLPackage);
                        UpdateBL(blI.IdPackingList);
                    }
                }
                #endregion
                #endregion

                #region RelReceptionPackageContent
                foreach (PackageContent pc in bl.LstPackageContent)
                {
                    packageContent2 = pc;
                    packageContent = SelectPackageContent(packageContent2.IdPackageContent);
                    // Expected total is the per-package total times the number of parent packages.
                    // For example, 20 and 3 give 60, and no parents give 0.
                    packageContent.Total *= lstPackageIdentifierParent.Count;

                    relReceptionPackageContent = new RelReceptionPackageContent();
                    relReceptionPackageContent.IdReception = reception.IdReception;
                    relReceptionPackageContent.IdBLPackage = bl.IdBLPackage;
                    relReceptionPackageContent.IdYMSLocation = bl.IdYMSLocation;
                    relReceptionPackageContent.InEquipment = bl.InEquipment;
                    relReceptionPackageContent.IdPackageContent = packageContent2.IdPackageContent;
                    relReceptionPackageContent.IdStatusWMS = packageContent2.IdStatusWMS;
                    relReceptionPackageContent.IdStorehouse = packageContent2.IdStorehouse;
                    relReceptionPackageContent.ReceivedQuantity = packageContent2.ReceivedQuantity;
                    relReceptionPackageContent.Difference = packageContent2.ReceivedQuantity - packageContent.Total;
                    InsertRelReceptionPackageContent(relReceptionPackageContent);
                    // Called after each content's reception record is inserted, with the content
                    // whose Total is already multiplied.
                    packageContentBLL.UpdateReceivedPackageContent(packageContent);

                    foreach (var rd in lstReceptionDetailToUpdate)
                    {
                        receptionDetail = (ReceptionDetail)rd;

                        #region Packing list detail

                        plDE_Finder.IdPackingListDetail = receptionDetail.IdPackingListDetail;
                        plDE = SelectPackingListDetail(plDE_Finder)[0];

                        #endregion

                        // Applies the difference only to details whose part, model and yard
                        // location match this content.
                        if (plDE.IdPart == packageContent.IdPart && plDE.IdModel == packageContent.IdModel && receptionDetail.IdYMSLocation == bl.IdYMSLocation)
                        {
                            receptionDetail.Difference += relReceptionPackageContent.Difference;
                            receptionDetail.QuantityCUM += relReceptionPackageContent.Difference;

                            #region Status WMS
                            if (lstStatusWMS.Count > 0)
                            {
                                #region Frequency
                                rpmRelFinder.IdPart = plDE.IdPart;
                                rpmRelFinder.IdModel = plDE.IdModel;
                                rpmRelFinder.IdSupplier = plDE.IdSupplier;
                                rpmRelFinder.IdCustomer = plDE.IdCustomer;

                                if (plDE.IdPart > 0)
                                {
                                    relPartListSupplier = SelectRelPartLocationSupplier(rpmRelFinder);

                                    if (relPartListSupplier.Count > 0)
                                    {
                                        relPartListSupplier[0].ReceptionCounter += 1;

                                        if (relPartListSupplier[0].ReceptionCounter >= relPartListSupplier[0].Frequency)
                                        {
                                            receptionDetail.WithoutInspection = (relReceptionPackageContent.IdStatusWMS == lstStatusWMS[0].IdStatusWMS) ? false : true;

                                            if (!receptionDetail.WithoutInspection)
                                            {
                                                relPartListSupplier[0].ReceptionCounter = 0;
                                            }
                                        }

                                        UpdateRelPartLocationSupplier(relPartListSupplier[0]);
                                    }
                                }
                                else
                                {
                                    relModelListCustomer = SelectRelModelLocationCustomer(rpmRelFinder);

                                    if (relModelListCustomer.Count > 0)
                                    {
                                        relModelListCustomer[0].ReceptionCounter += 1;

                                        if (relModelListCustomer[0].ReceptionCounter >= relModelListCustomer[0].Frequency)
                                        {
                                            receptionDetail.WithoutInspection = (relReceptionPackageContent.IdStatusWMS == lstStatusWMS[0].IdStatusWMS) ? false : true;

                                            if (!receptionDetail.WithoutInspection)
                                            {
                                                relModelListCustomer[0].ReceptionCounter = 0;
                                            }
                                        }

                                        UpdateRelModelLocationCustomer(relModelListCustomer[0]);
                                    }
                                }
                                #endregion
                            }
                            #endregion
                        }

                        //Actualiza el Max Event
                        if (plDE.IdMaxMinEvent > 0)
                        {
                            // Runs for each gathered detail, whether or not it matched this
                            // content.
                            MaxMinEvent maxminEvent = SelectMaxMinEvent(plDE.IdMaxMinEvent);
                            maxminEvent.IdReception = reception.IdReception;
                            UpdateMaxMinEvent(maxminEvent);
                        }
                    }

                    // Content inventory uses the content's own keys, and its stock is the received
                    // quantity.
                    inventory.IdPart = packageContent.IdPart;
                    inventory.IdModel = packageContent.IdModel;
                    inventory.IdSupplier = packageContent.IdSupplier;
                    inventory.IdCustomer = packageContent.IdCustomer;
                    inventory.IdCUM = packageContent.IdCUM;
                    inventory.Stock = packageContent2.ReceivedQuantity;
                    inventory.IdStatusWMS = packageContent2.IdStatusWMS;
                    inventory.IdStorehouse = packageContent2.IdStorehouse;

                    UpdateLocationInventory(inventory, null);
                }
                #endregion
            }
            plDE_Finder = new PackingListDetailFinder();
            // Gathered details are inserted only after all BL packages, so they carry every
            // adjustment made above.
            foreach (ReceptionDetail rd in lstReceptionDetailToUpdate)
            {
                receptionDetail = (ReceptionDetail)rd;
                InsertReceptionDetail(receptionDetail);
            }


            #endregion

            CreateHistoryEntriesForAllUpdatedInventory();

            return hasEverythingReceived;
        }

        /// <summary>
        /// Adds one history entry for each gathered inventory, then empties the list so the next
        /// pass starts clean. With an empty list it writes nothing.
        /// </summary>
        private void CreateHistoryEntriesForAllUpdatedInventory()
        {
            foreach (Inventory updatedInventory in lstUpdatedInventory)
            {
                AddInventoryHistory(updatedInventory);
            }

            lstUpdatedInventory.Clear();
        }
        #endregion

        #endregion
    }
}
