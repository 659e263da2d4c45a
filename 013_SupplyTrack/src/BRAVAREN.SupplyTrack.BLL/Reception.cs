/*
 * Reverses a goods reception and keeps location inventory and replenishment (max/min) events
 * consistent with it. Delete first validates the reception's details and packages. Inside one
 * transaction on the shared mapper it then subtracts the received quantities, unlinks packing-list
 * details, serial numbers and packages, and removes the details, package contents and the
 * reception itself. After the commit it sends a notification for each replenishment event created
 * along the way. UpdateLocationInventory applies each signed stock change, records touched rows in
 * the instance-level lstUpdatedInventory list, and may open an event through createMaxMinEvent.
 * The small Select/Insert/Update helpers each wrap one DAL call on the same mapper.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web;
using System.Configuration;
using System.Data;

// using achuser = SupplyTrack.Objects.ACGAchUser; // unused; type declared nowhere
using ACGAch;

using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.DAL;
using IBatisNet.DataMapper;
using SupplyTrack.BLL.Printing.Labels;
using SupplyTrack.ExternalServices.Invoice;
using SupplyTrack.BLL.Utils.Common;
using SupplyTrack.TP.Data;
using SupplyTrack.Objects.Printing;
using SupplyTrack.Objects.UtileriasWeb;
using CW.Common.Phantom;
using SupplyTrack.BLL.Printing;
using SupplyTrack.DAL.Messaging;
using System.Net.Mail;
using System.Xml.Linq;
using System.Xml.XPath;
using Newtonsoft.Json.Linq;
using SupplyTrack.BLL.ACGAch;
using SupplyTrack.Messaging;
using SupplyTrack.BLL.Messaging;
using SupplyTrack.Events;
using System.Data.SqlTypes;
using SupplyTrack.Objects.ExceptionTransaction;
using SupplyTrack.BLL.ExceptionTransactions;
using SupplyTrack.Data;
// using SupplyTrack.BLL.Events.SupplierJIT; // namespace declared nowhere
using SupplyTrack.Objects.TMS;
using System.Data.SqlClient;
using OfficeOpenXml;
using System.Collections.Concurrent;
using SupplyTrack.Objects.Transfer;
// using SupplyTrack.BLL.Serialize; // namespace declared nowhere
using SupplyTrack.BLL.Reports;
using Microsoft.Reporting.WebForms;
using SupplyTrack.BLL.Utils.Mail;

namespace SupplyTrack.BLL {
    public partial class ReceptionBLL : GenericBLL<Reception, ReceptionDAL, int, ReceptionFinder> {

        /// <summary>
        /// Inventory.Stock is read as a signed change to apply, not an absolute level: Delete
        /// passes the received quantity negated. The row is matched on eight key fields, and the
        /// method returns the id of a newly created max/min event, or -1 when none was created. The
        /// caller's list is both read and changed here: inventory ids under minimum that already
        /// have an open event are added to it, and ids that are back above minimum are removed.
        /// </summary>
        private int UpdateLocationInventory(Inventory inventory, List<int> lstInventoryUnderMinimumWithActiveEvents) {

            //Recupera ubicacion de partes en proceso, en el caso de que el inventario actual sea en proceso.
            InventoryFinder inventoryFinder = new InventoryFinder();
            // These eight fields are the same ones the FindIndex predicate below compares, so the
            // database lookup and the in-memory list agree on what identifies one inventory row;
            // change both together.
            inventoryFinder.IdLocation = inventory.IdLocation;
            inventoryFinder.IdPart = inventory.IdPart;
            inventoryFinder.IdModel = inventory.IdModel;
            inventoryFinder.IdSupplier = inventory.IdSupplier;
            inventoryFinder.IdCustomer = inventory.IdCustomer;
            inventoryFinder.IdCUM = inventory.IdCUM;
            inventoryFinder.IdStatusWMS = inventory.IdStatusWMS;
            inventoryFinder.IdStorehouse = inventory.IdStorehouse;

            // Only the first matching row is used later; any further matches are left untouched.
            IList<Inventory> lisInventory = SelectInventory(inventoryFinder);

            // -1 means no event was created; callers only act on values greater than zero.
            int IdMaxMinEvent = -1;

            // Si no se encontró ningun registro de Inventario asociado con los datos seleccionados,
            // se debe agregar un registro nuevo de Inventario para registrar ingreso de la mercancia.

            if (lisInventory.Count == 0) {

                // A new row is inserted only for a positive change. With a negative change and no
                // existing row, as in Delete, nothing is written and -1 is returned.
                if (inventory.Stock > 0) {
                    // The company setting, read through li, gates both the insert and the update
                    // below.
                    if (SettingsBLL.AllowAlterInventory(li.IdCompany)) {
                        // The key returned by the insert is written back, so the object added to
                        // lstUpdatedInventory carries its new id.
                        inventory.IdInventory = InsertInventory(inventory);

                        lstUpdatedInventory.Add(inventory);
                    }
                }

            }// Si se obtuvo un registro, se debe actualizar el valor del inventario agregando el valor obtenido.
            else {

                if (SettingsBLL.AllowAlterInventory(li.IdCompany)) {

                    // Adds the signed change to the stored level. Example: stock 50 and a change
                    // of -20 leaves 30, and that total is what the min/max checks below compare.
                    lisInventory[0].Stock += inventory.Stock;

                    UpdateInventory(lisInventory[0]);

                    // Only rows with a positive id are recorded in the shared list.
                    if (lisInventory[0].IdInventory > 0) {

                        // If this key is already in the list, for example because an earlier
                        // detail of the same reception touched the same row, only its Stock is
                        // refreshed. The list therefore holds one entry per key with the latest
                        // total. Example: two -10 changes on a row at 50 leave one entry showing
                        // 30.
                        int index = lstUpdatedInventory.FindIndex(delegate (Inventory inv) {
                            return lisInventory[0].IdLocation == inv.IdLocation &&
                            lisInventory[0].IdPart == inv.IdPart &&
                            lisInventory[0].IdModel == inv.IdModel &&
                            lisInventory[0].IdSupplier == inv.IdSupplier &&
                            lisInventory[0].IdCustomer == inv.IdCustomer &&
                            lisInventory[0].IdCUM == inv.IdCUM &&
                            lisInventory[0].IdStatusWMS == inv.IdStatusWMS &&
                            lisInventory[0].IdStorehouse == inv.IdStorehouse;
                        });

                        if (index >= 0) {
                            lstUpdatedInventory[index].Stock = lisInventory[0].Stock;
                        }
                        else {
                            lstUpdatedInventory.Add(lisInventory[0]);
                        }
                    }

                }

                //Valida si en la localizacion hay algun Evento Kanban, si no existe, ejecuta la validación del Inventario existente.
                if (lstInventoryUnderMinimumWithActiveEvents != null) {

                    //Valida si el Estatus del CatStatusWMS es de Tipo Otros (W).                
                    if (inventory.IdStatusWMS > 0) {
                        // The replenishment check runs only when the caller passed a list and the
                        // status id is positive. The status record is loaded to read its Type.
                        CatStatusWMS catStatusWMS = SelectCatStatusWMS(inventory.IdStatusWMS);
                        // Only statuses of type "W" go on to the max/min configuration; any other
                        // type ends the check here.
                        if (catStatusWMS != null && catStatusWMS.Type == "W") {

                            MaxMinConfigFinder maxMinConfigFinder = new MaxMinConfigFinder();

                            // Part and model share one id slot, as do supplier and customer, and
                            // the part or supplier wins when positive. Example: IdPart -1 and
                            // IdModel 7 give IdPartModel 7.
                            maxMinConfigFinder.IdPartModel = (inventory.IdPart > 0 ? inventory.IdPart : inventory.IdModel);
                            maxMinConfigFinder.IdSupplierCustomer = (inventory.IdSupplier > 0 ? inventory.IdSupplier : inventory.IdCustomer);
                            // Start and end are both set to today's date with the time stripped.
                            maxMinConfigFinder.StartDate = maxMinConfigFinder.EndDate = DateTime.Now.Date;

                            IList<MaxMinConfig> maxMinConfigList = SelectMaxMinConfig(maxMinConfigFinder);
                            if (maxMinConfigList != null && maxMinConfigList.Count > 0) {

                                RelMaxMinConfigLocationFinder maxMinLocationFinder = new RelMaxMinConfigLocationFinder();

                                // Only the first configuration returned is used.
                                MaxMinConfig maxMinConfig = maxMinConfigList[0];

                                // The relation ties the configuration to this location and
                                // supplies the minimum and maximum quantities and the previous
                                // location.
                                maxMinLocationFinder.IdLocation = inventory.IdLocation;
                                maxMinLocationFinder.IdMaxMinConfig = maxMinConfig.IdMaxMinConfig;

                                IList<RelMaxMinConfigLocation> relMaxMinConfigLocationList = SelectRelMaxMinConfigLocation(maxMinLocationFinder);
                                if (relMaxMinConfigLocationList != null && relMaxMinConfigLocationList.Count > 0) {

                                    RelMaxMinConfigLocation relMaxMinConfigLocation = relMaxMinConfigLocationList[0];

                                    // The previous location is the source of replenishment.
                                    // Without one (id of zero or less) no event is considered.
                                    if (relMaxMinConfigLocation.IdPreviousLocation > 0) {

                                        RelMaxMinConfigLocation previousMaxMinLocation = null;

                                        // The same finder is reused: the configuration id stays
                                        // and only the location changes, so this finds the
                                        // previous location's relation under the same
                                        // configuration.
                                        maxMinLocationFinder.IdLocation = relMaxMinConfigLocation.IdPreviousLocation;
                                        relMaxMinConfigLocationList = SelectRelMaxMinConfigLocation(maxMinLocationFinder);
                                        if (relMaxMinConfigLocationList != null && relMaxMinConfigLocationList.Count > 0)
                                            previousMaxMinLocation = relMaxMinConfigLocationList[0];

                                        if (previousMaxMinLocation != null) {

                                            // Compares the updated total, not the change, with the
                                            // minimum, and equality counts as under minimum.
                                            // Example: with minimum 20, a total of 20 enters this
                                            // branch.
                                            if (lisInventory[0].Stock <= relMaxMinConfigLocation.MinimumQty) {

                                                MaxMinEventFinder maxMinEventFinder = new MaxMinEventFinder();
                                                // Looks only for events not yet received on this
                                                // relation. A new event is created only when none is
                                                // open, so a location never gets a second
                                                // outstanding request.
                                                maxMinEventFinder.IdRelMaxMinConfigLocation = relMaxMinConfigLocation.IdRelMaxMinConfigLocation;
                                                maxMinEventFinder.Received = false;

                                                IList<MaxMinEvent> maxMinEventList = SelectMaxMinEvent(maxMinEventFinder);
                                                if (maxMinEventList == null || maxMinEventList.Count == 0) {

                                                    // The requested quantity tops the location back up
                                                    // to its maximum. Example: maximum 100 and total 15
                                                    // request 85.
                                                    IdMaxMinEvent = createMaxMinEvent(maxMinConfig, relMaxMinConfigLocation, previousMaxMinLocation, (relMaxMinConfigLocation.MaximumQty - lisInventory[0].Stock));

                                                    if (IdMaxMinEvent > 0) {

                                                        using (var evtPartMinimumLevel = new MaxMinEventPartMinimumLevel()) {
                                                            evtPartMinimumLevel.IdMaxMinEvent = IdMaxMinEvent;
                                                            evtPartMinimumLevel.IdPart = maxMinConfig.IdPartModel;
                                                            evtPartMinimumLevel.IdSupplier = maxMinConfig.IdSupplierCustomer;
                                                        }
                                                    }

                                                }
                                                else {

                                                    // An open event already exists, so the inventory id
                                                    // is recorded once in the caller's list; the Exists
                                                    // check prevents duplicates.
                                                    if (!lstInventoryUnderMinimumWithActiveEvents.Exists(delegate (int r) {
                                                        return r == lisInventory[0].IdInventory;
                                                    })) lstInventoryUnderMinimumWithActiveEvents.Add(lisInventory[0].IdInventory);

                                                }
                                            }
                                            else {

                                                // The total is above minimum, so the id is taken off
                                                // the list. The list then reflects the last state
                                                // seen for each row across successive calls.
                                                if (lstInventoryUnderMinimumWithActiveEvents.Exists(delegate (int r) {
                                                    return r == lisInventory[0].IdInventory;
                                                })) lstInventoryUnderMinimumWithActiveEvents.Remove(lisInventory[0].IdInventory);

                                                if (lisInventory[0].Stock >= relMaxMinConfigLocation.MaximumQty) {

                                                    using (var evtPartMaximumLevel = new MaxMinEventPartMaximumLevel()) {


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
            }
            // Holds a new event's id only when the minimum branch created one; otherwise it is -1.
            return IdMaxMinEvent;
        }

        /// <summary>
        /// Builds a replenishment event that moves quantity from the previous location (origin) to
        /// this location (destination), inserts it, and returns its id. When either relation is
        /// null, nothing is inserted. Failures roll back the mapper's open transaction, so called
        /// from Delete they undo the whole deletion.
        /// </summary>
        private int createMaxMinEvent(MaxMinConfig configuration, RelMaxMinConfigLocation maxMinLocation, RelMaxMinConfigLocation previousMaxMinLocation, decimal requiredQuantity) {

            MaxMinEvent maxMinEvent = new MaxMinEvent();

            RelMaxMinConfigLocationTransportSupplierFinder transportSupplierFinder = new RelMaxMinConfigLocationTransportSupplierFinder();
            ShippingScheduleFinder shippingScheduleFinder = new ShippingScheduleFinder();
            try {

                if (maxMinLocation != null && previousMaxMinLocation != null) {

                    maxMinEvent.IdPartModel = configuration.IdPartModel;
                    maxMinEvent.IdSupplierCustomer = configuration.IdSupplierCustomer;
                    maxMinEvent.IdDestinationLocation = maxMinLocation.IdLocation;
                    maxMinEvent.IdOriginLocation = previousMaxMinLocation.IdLocation;
                    // The delivery date is the creation time plus TotalLeadTime in hours. Example:
                    // created at 08:00 with TotalLeadTime 36 gives 20:00 the next day.
                    maxMinEvent.Date = DateTime.Now;
                    maxMinEvent.DeliveryDate = maxMinEvent.Date.Value.AddHours((double)maxMinLocation.TotalLeadTime);
                    maxMinEvent.RequiredQty = requiredQuantity;
                    maxMinEvent.ConfirmedQty = new Decimal(0);
                    // The decimal-to-int cast truncates toward zero, so a quantity of 12.7 gives a
                    // packing lot of 12.
                    maxMinEvent.PackingLot = (int)maxMinLocation.Quantity;
                    maxMinEvent.IdCUM = maxMinLocation.IdCUM;
                    maxMinEvent.IdPackage = maxMinLocation.IdPackage;
                    // The three lead-time stages are copied separately; TotalLeadTime is copied as
                    // stored, not recomputed from them.
                    maxMinEvent.LeadTime1 = maxMinLocation.LeadTime1;
                    maxMinEvent.LeadTime2 = maxMinLocation.TransitTime;
                    maxMinEvent.LeadTime3 = maxMinLocation.HandlingTime;
                    maxMinEvent.TotalLeadTime = maxMinLocation.TotalLeadTime;
                    maxMinEvent.Status = 'N';

                    // The transport supplier and the shipping schedule are taken from the origin
                    // relation, not the destination. The first match is used and marked as the
                    // default; with no match these fields stay unset.
                    transportSupplierFinder.IdRelMaxMinConfigLocation = previousMaxMinLocation.IdRelMaxMinConfigLocation;
                    IList<RelMaxMinConfigLocationTransportSupplier> transportSuppliers = SelectRelMaxMinConfigLocationTransportSupplier(transportSupplierFinder);
                    if (transportSuppliers != null && transportSuppliers.Count > 0) {
                        maxMinEvent.IdTransportSupplier = transportSuppliers[0].IdTransportSupplier;
                        maxMinEvent.TransportSupplierDefault = true;
                    }

                    shippingScheduleFinder.IdRelMaxMinConfigLocation = previousMaxMinLocation.IdRelMaxMinConfigLocation;
                    IList<ShippingSchedule> shippingScheduleList = SelectShippingSchedule(shippingScheduleFinder);

                    if (shippingScheduleList != null && shippingScheduleList.Count > 0)
                        maxMinEvent.IdShippingSchedule = shippingScheduleList[0].IdShippingSchedule;

                    // The destination relation id is what UpdateLocationInventory's open-event
                    // lookup filters on, so this event blocks further events for the same location
                    // until it is received.
                    maxMinEvent.IdRelMaxMinConfigLocation = maxMinLocation.IdRelMaxMinConfigLocation;
                    // The id from the insert is stored on the object, and that is what the method
                    // returns.
                    maxMinEvent.IdMaxMinEvent = InsertMaxMinEvent(maxMinEvent);
                }
            }
            catch (SupplyTrackException ex) {

                // Domain exceptions are rethrown unchanged after the rollback.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex) {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                // Any other exception is wrapped with the connection, the login and the request
                // URL, which requires a current HTTP request.
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return (maxMinEvent != null ? maxMinEvent.IdMaxMinEvent : -1);
        }

        /// <summary>
        /// Each DAL helper in this file creates a fresh DAL and assigns the shared mapper, so its
        /// statement runs in the caller's session and transaction. Any error is rethrown as a plain
        /// Exception whose text names the tier, class and method, followed by the original message.
        /// </summary>
        private int InsertMaxMinEvent(MaxMinEvent maxMinEvent) {

            MaxMinEventDAL maxMinEventDAL = new MaxMinEventDAL();
            maxMinEventDAL.Map = mapper;

            try {
                // The key generated by the insert is written back onto the event and returned.
                maxMinEvent.IdMaxMinEvent = maxMinEventDAL.Insert(maxMinEvent);

            } catch (Exception e) {

                throw new Exception("Error-Tier:DAL; Location:StorageWMSBLL; Class:MaxMinEventDAL; Method:Insert; Error: " + e.Message);
            }

            return maxMinEvent.IdMaxMinEvent;

        }

        /// <summary>
        /// Looks up shipping schedules by relation; createMaxMinEvent takes the first one for the
        /// origin location.
        /// </summary>
        private IList<ShippingSchedule> SelectShippingSchedule(ShippingScheduleFinder shippingScheduleFinder) {

            ShippingScheduleDAL shippingScheduleDAL = new ShippingScheduleDAL();
            shippingScheduleDAL.Map = mapper;

            try {

                return shippingScheduleDAL.Select(shippingScheduleFinder);

            } catch (Exception e) {

                throw new Exception("Error-Tier:DAL; Location:StorageWMSBLL; Class:ShippingScheduleDAL; Method:Select; Error: " + e.Message);
            }

        }

        /// <summary>
        /// Looks up transport suppliers linked to a max/min location relation; createMaxMinEvent
        /// keeps the first.
        /// </summary>
        private IList<RelMaxMinConfigLocationTransportSupplier> SelectRelMaxMinConfigLocationTransportSupplier(RelMaxMinConfigLocationTransportSupplierFinder transportSupplierFinder) {

            RelMaxMinConfigLocationTransportSupplierDAL relMaxMinConfigLocationTransportSupplierDAL = new RelMaxMinConfigLocationTransportSupplierDAL();
            relMaxMinConfigLocationTransportSupplierDAL.Map = mapper;

            try {

                return relMaxMinConfigLocationTransportSupplierDAL.Select(transportSupplierFinder);

            } catch (Exception e) {

                throw new Exception("Error-Tier:DAL; Location:StorageWMSBLL; Class:RelMaxMinConfigLocationTransportSupplierDAL; Method:Select; Error: " + e.Message);
            }

        }

        /// <summary>
        /// Called with a relation id and Received = false to detect an event that is still open.
        /// </summary>
        private IList<MaxMinEvent> SelectMaxMinEvent(MaxMinEventFinder maxMinEventFinder) {

            MaxMinEventDAL maxMinEventDAL = new MaxMinEventDAL();
            maxMinEventDAL.Map = mapper;
            try {

                return maxMinEventDAL.Select(maxMinEventFinder);

            } catch (Exception e) {

                throw new Exception("Error-Tier:DAL; Location: ReceptionBLL; Class: MaxMinEventDAL; Method:Select; Error: " + e.Message);
            }
        }

        /// <summary>
        /// Used twice per check: once for the current location and once, with the same finder, for
        /// the previous location.
        /// </summary>
        private IList<RelMaxMinConfigLocation> SelectRelMaxMinConfigLocation(RelMaxMinConfigLocationFinder maxMinLocationFinder) {

            RelMaxMinConfigLocationDAL relMaxMinConfigLocationDAL = new RelMaxMinConfigLocationDAL();
            relMaxMinConfigLocationDAL.Map = mapper;
            try {

                return relMaxMinConfigLocationDAL.Select(maxMinLocationFinder);

            } catch (Exception e) {

                throw new Exception("Error-Tier:DAL; Location:ReceptionBLL; Class:RelMaxMinConfigLocationDAL; Method:Select; Error: " + e.Message);
            }
        }

        /// <summary>
        /// Returns the configurations matching the part/model, the supplier/customer and the date
        /// range set by the caller.
        /// </summary>
        private IList<MaxMinConfig> SelectMaxMinConfig(MaxMinConfigFinder maxMinConfigFinder) {

            MaxMinConfigDAL maxMinConfigDAL = new MaxMinConfigDAL();
            maxMinConfigDAL.Map = mapper;

            try {

                return maxMinConfigDAL.Select(maxMinConfigFinder);
            } catch (Exception e) {

                throw new Exception("Error-Tier:DAL; Location:ReceptioBLL; Class:MaxMinConfigDAL; Method:Select; Error: " + e.Message);
            }

        }

        /// <summary>
        /// Persists the whole inventory object, including the stock total already adjusted by
        /// UpdateLocationInventory.
        /// </summary>
        private void UpdateInventory(Inventory inventory) {

            InventoryDAL inventoryDAL = new InventoryDAL();
            inventoryDAL.Map = mapper;

            try {

                inventoryDAL.Update(inventory);

            }
            catch (Exception e) {

                throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:InventoryDAL; Method:Update;\n" + e.Message);
            }
        }

        /// <summary>
        /// Delete uses this to detach serial numbers from a reception detail by writing -1 into
        /// IdReceptionDetail.
        /// </summary>
        private void UpdateRelPackageIdentifierSerialNumber(RelPackageIdentifierSerialNumber relPackageIdentifierSerialNumber) {

            RelPackageIdentifierSerialNumberDAL relPackageIdentifierSerialNumberDAL = new RelPackageIdentifierSerialNumberDAL();
            relPackageIdentifierSerialNumberDAL.Map = mapper;
            try {

                relPackageIdentifierSerialNumberDAL.Update(relPackageIdentifierSerialNumber);
            }
            catch (System.Exception ex) {
                throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:RelPackageIdentifierSerialNumberDAL; Method:Update;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Writes back the whole event; the list overload below uses it to change only IdReception.
        /// </summary>
        private void UpdateMaxMinEvent(MaxMinEvent obj) {

            MaxMinEventDAL objDAL = new MaxMinEventDAL();
            objDAL.Map = mapper;

            try {

                objDAL.Update(obj);

            }
            catch (System.Exception Ex) {
                throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:MaxMinEventDAL; Method:Update;\n" + Ex.Message);
            }
        }

        /// <summary>
        /// For each packing-list detail that came from a replenishment event, points the event at a
        /// reception that still holds the detail. The id comes from whatever reception details the
        /// query finds at call time, and -1 is stored when there are none.
        /// </summary>
        private void UpdateMaxMinEvent(List<int> lstIdPackingListDetail) {

            // One finder is reused across iterations; only IdPackingListDetail changes.
            ReceptionDetailFinder finderReceptionDetail = new ReceptionDetailFinder();

            foreach (int IdPackingListDetail in lstIdPackingListDetail) {
                PackingListDetail packingListDetail = this.SelectPackingListDetail(IdPackingListDetail);
                // The packing-list detail is dereferenced directly, so each id must resolve to a
                // record.
                if (packingListDetail.IdMaxMinEvent > 0) {

                    int idReception = -1;

                    finderReceptionDetail.IdPackingListDetail = IdPackingListDetail;
                    IList<ReceptionDetail> lstPartsRcepDetail = SelectReceptionDetail(finderReceptionDetail);

                    if (lstPartsRcepDetail.Count > 0) {
                        // Takes the last element in query order. Example: details from receptions
                        // 10 and 14, returned in that order, give 14.
                        idReception = lstPartsRcepDetail[lstPartsRcepDetail.Count - 1].IdReception;
                    }

                    // Si hay varias recepciones se toma la ultima.
                    MaxMinEvent maxMinEvent = this.SelectMaxMinEvent(packingListDetail.IdMaxMinEvent);
                    // With no remaining reception detail this stores -1, unlinking the event from
                    // any reception.
                    maxMinEvent.IdReception = idReception;
                    UpdateMaxMinEvent(maxMinEvent);
                }
            }
        }

        /// <summary>
        /// Deletes a reception and returns the inventory ids found under minimum with an open
        /// replenishment event. All checks run before any change that depends on them. Inventory,
        /// links, details, contents and the reception row are then processed in dependency order
        /// inside one transaction, and notifications are sent only after the commit.
        /// </summary>
        public List<int> Delete(int idReception) {
            try {
                // Everything up to CommitTransaction shares this transaction; any exception lands
                // in a catch block that rolls it back.
                mapper.BeginTransaction();

                //Obtener detalles
                ReceptionDetailFinder receptionDetailFinder = new ReceptionDetailFinder();
                receptionDetailFinder.IdReception = idReception;
                IList<ReceptionDetail> receptionDetailList = SelectReceptionDetail(receptionDetailFinder);

                // A detail without packages whose stored quantity differs from its received
                // quantity blocks the deletion. DeleteSubMaquilaMovement already runs for earlier
                // details in this same loop, so a later failure depends on the rollback to undo
                // those calls.
                foreach (ReceptionDetail receptionDetail in receptionDetailList) {
                    if (receptionDetail.QuantityWithoutStorage != receptionDetail.QuantityCUM && receptionDetail.WithoutPackage) {
                        throw new SupplyTrackValidationException("1BLL202");
                    }

                    //Valida Importacion/Exportacion
                    if (receptionDetail.QtyImpoExpo > 0) {
                        throw new SupplyTrackValidationException("1BLL203");
                    }

                    ReceptionDetailBLL receptionDetailBLL = new ReceptionDetailBLL(this.li);


                    //Elimina los movimientos de envio y recepcion asociados
                    receptionDetailBLL.DeleteSubMaquilaMovement(receptionDetail.IdReceptionDetail);
                }

                //Valida si los paquetes del Recibo estan en almacenamiento
                PackageIdentifierFinder packageIdentifierFinderValidation = new PackageIdentifierFinder();
                packageIdentifierFinderValidation.IdReception = idReception;
                IList<PackageIdentifier> packageIdentifierListValidation = SelectPackageIdentifier(packageIdentifierFinderValidation);
                // Any package from the reception that is already stored (IdStorageWMS > 0) aborts
                // with the same code as the partial-storage check.
                foreach (PackageIdentifier packageIdentifier in packageIdentifierListValidation) {
                    if (packageIdentifier.IdStorageWMS > 0) {
                        throw new SupplyTrackValidationException("1BLL202");
                    }
                }

                // The reception's location is fixed on the shared Inventory object and used for
                // every stock adjustment below.
                Reception reception = SelectReception(idReception);
                PackingListDetailFinder packingListDetailFinder = new PackingListDetailFinder();
                PackingListDetail packingListDetail = new PackingListDetail();
                // One Inventory object is reused for all adjustments; each pass overwrites the
                // part, model, supplier, customer, CUM, status and Stock fields before calling
                // UpdateLocationInventory.
                Inventory inventory = new Inventory() { IdLocation = reception.IdLocation };
                RelPackageIdentifierSerialNumberFinder relPackageIdentifierSerialNumberFinder = new RelPackageIdentifierSerialNumberFinder();
                // Passed to every UpdateLocationInventory call and returned to the caller at the
                // end.
                List<int> lstIdInventoryUnderMinimumWithActiveEvents = new List<int>();
                // Collects the ids of events created during the deletion, so notifications can be
                // sent once the transaction has committed.
                List<int> lstIdInventoryStatusReceived = new List<int>();

                LoginInfo loginInfo = new LoginInfo();

                ReceptionDetailBLL receptionDetailBLLDelete = new ReceptionDetailBLL(loginInfo);
                List<int> lsIdPackingListDetail = new List<int>();

                //Al borrar el Recibo, se dará de baja el inventario original.
                foreach (ReceptionDetail receptionDetail in receptionDetailList) {

                    #region Validacion para Recibos sin paquetes de Embarque
                    packingListDetailFinder.IdPackingListDetail = receptionDetail.IdPackingListDetail;
                    // Indexing with [0] assumes the packing-list detail exists; an empty result
                    // throws and rolls back the whole deletion.
                    packingListDetail = this.SelectPackingListDetail(packingListDetailFinder)[0];

                    //Actualiza el PackingListDetail con Recibida false en caso de ser productos que no requieren embalaje
                    if (receptionDetail.WithoutPackage) {

                        // A part-based detail sets model and customer to -1 and a model-based one
                        // does the opposite. This matches how UpdateLocationInventory picks
                        // whichever id is positive.
                        if (packingListDetail.IdPart > 0) {
                            inventory.IdPart = packingListDetail.IdPart;
                            inventory.IdModel = -1;
                            inventory.IdSupplier = packingListDetail.IdSupplier;
                            inventory.IdCustomer = -1;
                        }
                        else {
                            inventory.IdPart = -1;
                            inventory.IdModel = packingListDetail.IdModel;
                            inventory.IdSupplier = -1;
                            inventory.IdCustomer = packingListDetail.IdCustomer;
                        }
                        inventory.IdCUM = packingListDetail.IdCUM;
                        // The received quantity is negated so that stock decreases. Example: 30
                        // received gives a change of -30.
                        inventory.Stock = receptionDetail.QuantityCUM * -1;
                        inventory.IdStatusWMS = receptionDetail.IdStatusWMS;

                        int idMaxMinEvent = UpdateLocationInventory(inventory, lstIdInventoryUnderMinimumWithActiveEvents);

                        // Only positive ids mean an event was created, and only those are
                        // notified.
                        if (idMaxMinEvent > 0)
                            lstIdInventoryStatusReceived.Add(idMaxMinEvent);

                        // The packing-list detail is marked as not received again, and DateRTA is
                        // reset to DateTime.MinValue.
                        packingListDetail.Recibida = false;
                        packingListDetail.DateRTA = DateTime.MinValue;

                        UpdatePackingListDetail(packingListDetail);
                    }
                    #endregion

                    #region RelPackageIdentifierSerialNumber
                    relPackageIdentifierSerialNumberFinder.IdReceptionDetail = receptionDetail.IdReceptionDetail;

                    IList<RelPackageIdentifierSerialNumber> relPackageIdentifierSerialNumberList = SelectRelPackageIdentifierSerialNumber(relPackageIdentifierSerialNumberFinder);

                    foreach (RelPackageIdentifierSerialNumber relPackageIdentifierSerialNumber in relPackageIdentifierSerialNumberList) {
                        // Serial numbers are kept but detached from the reception detail by
                        // writing -1.
                        relPackageIdentifierSerialNumber.IdReceptionDetail = -1;
                        UpdateRelPackageIdentifierSerialNumber(relPackageIdentifierSerialNumber);
                    }
                    // Builds a distinct list of packing-list detail ids, which UpdateMaxMinEvent
                    // uses after the details are deleted.
                    if (!lsIdPackingListDetail.Exists(delegate(int r) { return r == receptionDetail.IdPackingListDetail; })) lsIdPackingListDetail.Add(receptionDetail.IdPackingListDetail);

                    #endregion
                }

                //Actualiza los BL de cada detalle del Recibo
                if (receptionDetailList.Count > 0) {
                    // UpdateBLForDelete runs once per detail, so a packing list shared by several
                    // details is processed more than once.
                    foreach (ReceptionDetail receptionDetail in receptionDetailList) {
                        packingListDetailFinder.IdPackingListDetail = receptionDetail.IdPackingListDetail;
                        packingListDetail = this.SelectPackingListDetail(packingListDetailFinder)[0];
                        UpdateBLForDelete(packingListDetail.IdPackingList);
                    }
                }

                #region PackageIdentifier
                PackageIdentifierFinder packageIdentifierFinder = new PackageIdentifierFinder();
                packageIdentifierFinder.IdReception = idReception;
                IList<PackageIdentifier> packageIdentifierList = SelectPackageIdentifier(packageIdentifierFinder);

                // Each package is reset to not received, detached from the reception, and given
                // status -1 with DateRTA reset.
                foreach (PackageIdentifier packageIdentifier in packageIdentifierList) {
                    packageIdentifier.Recived = false;
                    packageIdentifier.IdReception = -1;
                    packageIdentifier.IdStatusWMS = -1;
                    packageIdentifier.DateRTA = DateTime.MinValue;
                    UpdatePackageIdentifier(packageIdentifier);
                }

                int id_temp = 0;

                // The packages arrive ordered by IdBLPackage, so a change of id starts a new group
                // and each group triggers one BL update. Example: ids 5, 5, 8 update the BLs for 5
                // and 8 once each. id_temp starts at 0, so the first package is always processed.
                if (packageIdentifierList.Count > 0) {
                    //Se Ordenan por IdBLPackage en el select
                    foreach (PackageIdentifier packageIdentifier in packageIdentifierList) {

                        if (id_temp != packageIdentifier.IdBLPackage) {
                            BLPackage blPackage = SelectBLPackage(packageIdentifier.IdBLPackage);
                            UpdateBLForDelete(blPackage.IdPackingList);
                        }
                        id_temp = packageIdentifier.IdBLPackage;

                    }
                }

                #endregion

                #region Recepciones de copmponentes sin paquetes de conversion
                // All details of the reception are deleted by reception id. They were read into
                // receptionDetailList earlier, so the loops above still see them.
                ReceptionDetail receptionDetailConditions = new ReceptionDetail();
                receptionDetailConditions.IdReception = idReception;
                DeleteReceptionDetail(receptionDetailConditions);
                #endregion

                #region Inventario de Contenidos por Paquete
                RelReceptionPackageContentFinder relPackageContentFinder = new RelReceptionPackageContentFinder();
                relPackageContentFinder.IdReception = idReception;
                // Each package content returns its received quantity to inventory before its link
                // row is deleted; a null list skips this step.
                IList<RelReceptionPackageContent> relPackageContentList = SelectRelReceptionPackageContent(relPackageContentFinder);

                if (relPackageContentList != null) {
                    foreach (RelReceptionPackageContent relPackageContent in relPackageContentList) {
                        PackageContentFinder packageContentFinder = new PackageContentFinder();
                        packageContentFinder.IdReception = idReception;
                        packageContentFinder.IdPackageContent = relPackageContent.IdPackageContent;
                        IList<PackageContent> packageContentList = SelectPackageContent(packageContentFinder);

                        if (packageContentList != null && packageContentList.Count > 0) {
                            PackageContent packageContent = packageContentList[0];
                            if (packageContent != null) {
                                inventory.IdPart = packageContent.IdPart;
                                inventory.IdModel = packageContent.IdModel;
                                inventory.IdSupplier = packageContent.IdSupplier;
                                inventory.IdCustomer = packageContent.IdCustomer;
                                inventory.IdCUM = packageContent.IdCUM;
                                // The received quantity is negated so that stock decreases, as
                                // with details without packages.
                                inventory.Stock = packageContent.ReceivedQuantity * -1;
                                inventory.IdStatusWMS = relPackageContent.IdStatusWMS;

                                UpdateLocationInventory(inventory, lstIdInventoryUnderMinimumWithActiveEvents);
                            }
                        }

                        DeleteRelReceptionPackageContent(relPackageContent);
                    }
                }
                #endregion

                // Runs after the detail deletion so that the event lookups see the remaining
                // reception details.
                UpdateMaxMinEvent(lsIdPackingListDetail);
                // Called once, after every inventory adjustment of this deletion has been applied.
                CreateHistoryEntriesForAllUpdatedInventory();

                #region Recibo
                // The reception row is deleted last, after everything that refers to it has been
                // detached or removed.
                DeleteReception(idReception);
                #endregion

                // Notifications are sent only after this commit, so none go out for a deletion
                // that rolled back.
                mapper.CommitTransaction();

                if (lstIdInventoryStatusReceived != null) {
                    foreach (int idMaxMinEvent in lstIdInventoryStatusReceived) {
                        // A LoginInfo is built from this BLL's own culture, login, company and
                        // rights for each event notified.
                        LoginInfo loginInfoMaxMinEvent = new LoginInfo();
                        loginInfoMaxMinEvent.Culture = this.Culture;
                        loginInfoMaxMinEvent.Login = this.login;
                        loginInfoMaxMinEvent.IdCompany = this.idCompany;
                        loginInfoMaxMinEvent.Rights = this.rights;
                        MaxMinEventBLL maxMinEventBLL = new MaxMinEventBLL(loginInfoMaxMinEvent);

                        // Each notification passes the event id, the action string, the culture,
                        // the login, the company and the site directory read from the "DirSitio"
                        // app setting.
                        maxMinEventBLL.SendNotification(
                                idMaxMinEvent,
                                "Generar",
                                loginInfoMaxMinEvent.Culture,
                                loginInfoMaxMinEvent.Login,
                                loginInfoMaxMinEvent.IdCompany,
                                ConfigurationSettings.AppSettings["DirSitio"]
                                );
                    }
                }


                // Holds the inventory ids still under minimum with an open event after all
                // adjustments.
                return lstIdInventoryUnderMinimumWithActiveEvents;
            }
            catch (SupplyTrackException e) {
                // Entries collected during the failed attempt are cleared so they do not remain in
                // this instance.
                lstUpdatedInventory.Clear();

                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw e;
            }
            catch (Exception e) {
                // Unexpected errors follow the same clean-up and are wrapped with the connection,
                // login and request URL, which requires a current HTTP request.
                lstUpdatedInventory.Clear();

                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Removes a single reception detail and its links. It unmarks the packing-list detail for
        /// details without packages, detaches serial numbers, runs the BL update and deletes the
        /// detail. It begins no transaction itself; its statements run on whatever session the
        /// mapper holds.
        /// </summary>
        public void DeleteReceptionDetailAndRelations(int idReceptionDetail) {
            #region Definition Variables

            PackingListDetailFinder packingListDetailFinder = new PackingListDetailFinder();
            PackingListDetail packingListDetail = new PackingListDetail();
            Inventory inventory = new Inventory();
            RelPackageIdentifierSerialNumberFinder relPackageIdentifierSerialNumberFinder = new RelPackageIdentifierSerialNumberFinder();
            LoginInfo loginInfo = new LoginInfo();
            ReceptionDetailBLL receptionDetailBLLDelete = new ReceptionDetailBLL(loginInfo);
            #endregion

            // The detail is loaded, and later deleted, through the same ReceptionDetailBLL
            // instance.
            ReceptionDetail receptionDetail = receptionDetailBLLDelete.Select(idReceptionDetail);
            List<int> lsIdPackingListDetail = new List<int>();

            #region Validacion para Recibos sin paquetes de Embarque
            packingListDetailFinder.IdPackingListDetail = receptionDetail.IdPackingListDetail;
            // Indexing with [0] assumes the packing-list detail exists; an empty result throws.
            packingListDetail = this.SelectPackingListDetail(packingListDetailFinder)[0];

            //Actualiza el PackingListDetail con Recibida false en caso de ser productos que no requieren embalaje
            if (receptionDetail.WithoutPackage) {

                if (packingListDetail.IdPart > 0) {
                    inventory.IdPart = packingListDetail.IdPart;
                    inventory.IdModel = -1;
                    inventory.IdSupplier = packingListDetail.IdSupplier;
                    inventory.IdCustomer = -1;
                }
                else {
                    inventory.IdPart = -1;
                    inventory.IdModel = packingListDetail.IdModel;
                    inventory.IdSupplier = -1;
                    inventory.IdCustomer = packingListDetail.IdCustomer;
                }
                inventory.IdCUM = packingListDetail.IdCUM;
                inventory.Stock = receptionDetail.QuantityCUM * -1;
                inventory.IdStatusWMS = receptionDetail.IdStatusWMS;

                // Only details without packages are marked as not received again, with DateRTA
                // reset.
                packingListDetail.Recibida = false;
                packingListDetail.DateRTA = DateTime.MinValue;
                UpdatePackingListDetail(packingListDetail);
            }
            #endregion

            #region RelPackageIdentifierSerialNumber
            relPackageIdentifierSerialNumberFinder.IdReceptionDetail = receptionDetail.IdReceptionDetail;
            IList<RelPackageIdentifierSerialNumber> relPackageIdentifierSerialNumberList = SelectRelPackageIdentifierSerialNumber(relPackageIdentifierSerialNumberFinder);
            foreach (RelPackageIdentifierSerialNumber relPackageIdentifierSerialNumber in relPackageIdentifierSerialNumberList) {
                // Serial numbers are detached by writing -1 rather than being deleted.
                relPackageIdentifierSerialNumber.IdReceptionDetail = -1;
                UpdateRelPackageIdentifierSerialNumber(relPackageIdentifierSerialNumber);
            }
            if (!lsIdPackingListDetail.Exists(delegate(int r) { return r == receptionDetail.IdPackingListDetail; })) lsIdPackingListDetail.Add(receptionDetail.IdPackingListDetail);
            #endregion

            packingListDetailFinder.IdPackingListDetail = receptionDetail.IdPackingListDetail;
            // The packing-list detail is read again after the update above, and its packing list
            // drives the BL update.
            packingListDetail = this.SelectPackingListDetail(packingListDetailFinder)[0];
            UpdateBLForDelete(packingListDetail.IdPackingList);

            // The detail is deleted last, after its serial-number links have been cleared.
            receptionDetailBLLDelete.PhysicalDelete(idReceptionDetail);
        }

    }
}
