/*
 * Serves a data synchronization request in stages that share one synchronization id. read_request
 * records a new synchronization for the requesting company and user, then stores each incoming
 * ProcessVersion on parallel workers. write_response picks the entities to serve, updates the
 * stored versions per object type, sends obsolete-object notices, and streams current objects type
 * by type. finished_connection deletes the synchronization by that id, so read_request must run
 * first to set it. Company data for the notices comes from a lazily built cache guarded by a lock.
 */
using System;
using System.Collections.Generic;

using SupplyTrack.Objects;
using SupplyTrack.InventoryEngine.BLL;
using SupplyTrack.InventoryEngine.Service;
using SupplyTrack.BLL;

using Brimelor.Shared.ORM;

using InventoryEngine.Shared.Communication;
using InventoryEngine.Shared.Tools;
using InventoryEngine.Shared.Communication.Actions;
using InventoryEngine.Shared.Communication.Synchronization;
using InventoryEngine.Shared.ObjectModels;
using InventoryEngine.Shared.Ports;
using InventoryEngine.Shared.Communication.Reporting;
using InventoryEngine.Shared.Communication.Inventory;

namespace SupplyTrack.InventoryEngine.Processes
{
    public class DataSynchronizationProcess : ServiceProcess
    {
        /// <summary>
        /// Number of worker threads read_request passes to ThreadTool.ParallelProcessing for
        /// storing the incoming versions.
        /// </summary>
        private const int THREAD_COUNT = 8; 

        private readonly SyncObjectBLL syncObjectBLL;
        private readonly SynchronizationBLL synchronizationBLL;

        /// <summary>
        /// Set by read_request from the new synchronization row and 0 until then. Every later
        /// insert, update, select and the final delete are keyed by it.
        /// </summary>
        private int IdSynchronization;

        /// <summary>
        /// Guards dicSyncCompanyCache, which stays null until the first GetSyncCompanyCache call
        /// creates it under this lock.
        /// </summary>
        private readonly object lock_sync_company_cache;
        private Dictionary<int, SyncCompany> dicSyncCompanyCache;

        public DataSynchronizationProcess(ServerSession session,Objects.ExternalApplication application) : base(ServiceType.DataSynchronization, session, application)
        {
            syncObjectBLL = new SyncObjectBLL(Session);
            synchronizationBLL = new SynchronizationBLL(Session);
            lock_sync_company_cache = new object();
        }

        protected override void read_request(ServiceStream input, ProgressMeter progress, Queue<ServiceObject> service_objects)
        {
            int IdCompany;
            long n_versions = 0;

            // Runs on the parallel workers for each incoming object. Anything that is not a
            // ProcessVersion throws, and the message includes that object's text.
            Action<ServiceObject> set_version = delegate(ServiceObject obj)
            {
                if (obj is ProcessVersion)
                {
                    ProcessVersion version = obj as ProcessVersion;
                    
                    synchronizationBLL.InsertSynchronizationVersion(IdSynchronization, version);
                    n_versions++;
                    progress.Status = "Reading versions " + ObjectTypes.GetDisplayName(version.ObjectType) + "... (" + n_versions + ")";
                    
                }
                else
                    throw new Exception("Unexpected block: " + obj);
            };

            progress.Status = "Initializing request...";
            IdCompany = IdEntidadRequest;
            // The synchronization row must exist before any version is read, because set_version
            // inserts each version under this id.
            IdSynchronization = synchronizationBLL.InsertSynchronization(IdCompany, User.IdUser);
            
            progress.Status = "Reading versions...";
            ThreadTool.ParallelProcessing<ServiceObject>(THREAD_COUNT, input, set_version);

            progress.Status = n_versions + " versions were read, processing response...";
        }

        protected override void write_response(ServiceStream output, ProgressMeter progress)
        {
            progress.Status = "Processing synchronization response...";
                        
            progress.Total = 100;
            progress.Value = 0;

            long total = 0;
            int IdCompany = IdEntidadRequest;
            if (ListEntidades.Count > 0)
            {
                // Drops repeated tax ids among "R" entities. A candidate is skipped only when its
                // own DischargeMode is "R" and an entity already kept has the same RFC; entities
                // with any other mode are always kept. Example: A(R, X), B(R, X), C(C, X) keeps A
                // and C.
                List<Entidad> EntidadesDistintas = new List<Entidad>();
                bool Existe;
                foreach (Entidad entidad in ListEntidades)
                {
                    Existe = false;
                    foreach (Entidad EntidadDistinta in EntidadesDistintas)
                    {
                        if (entidad.DischargeMode == "R" && entidad.RFC == EntidadDistinta.RFC)
                        {
                            Existe = true;
                            break;
                        }
                    }
                    if (!Existe)
                        EntidadesDistintas.Add(entidad);
                }
                for (int i = 0; i < EntidadesDistintas.Count; i++)
                {
                    bool SendDestroyObject = false;
                    // Only the last distinct entity sends the obsolete objects, so they are
                    // selected once, after the version updates of every earlier entity. Example:
                    // with three entities, only i = 2 sets the flag.
                    if (i + 1 == EntidadesDistintas.Count)
                        SendDestroyObject=true;
                    // For each entity, the version updates in send_destroys run before that
                    // entity's objects are sent.
                    send_destroys(EntidadesDistintas[i].IdEntidad, EntidadesDistintas[i].DischargeMode, EntidadesDistintas[i].RFC, output, progress.Subprogress(25), ref total, SendDestroyObject);
                    send_objects(EntidadesDistintas[i].IdEntidad, EntidadesDistintas[i].DischargeMode, EntidadesDistintas[i].RFC, output, progress.Subprogress(75), ref total);
                }
            }else
            {
                // With no listed entities, one pass serves the requesting company in mode "C" with
                // no tax id, and that pass sends the obsolete objects itself.
                send_destroys(IdCompany, "C", null, output, progress.Subprogress(25), ref total, true);
                send_objects(IdCompany, "C", null, output, progress.Subprogress(75), ref total);
            }
        }

        /// <summary>
        /// Updates the stored versions for each object type under this company, mode and tax id.
        /// Then, when asked, it sends every destroy object of the synchronization with this
        /// company's SyncCompany attached.
        /// </summary>
        private void send_destroys(int IdCompany, String DischargeMode, String TaxID, ServiceStream output, ProgressMeter progress, ref long total, bool send_destroy_objects)
        {
            string[] objects = {
                                   "Country", "MeasureUnit", "MeasureUnitConversion", "CustomsPort", "Destination", "Patent",
                                   "Currency", "PaymentForm","Entity", "TariffItem", "CustomsCode", "Material", "MaterialType",
                                   "MaterialStructure",  "MaterialSubstitute", "Invoice", "InvoiceDetail", "ScrapByInvoice",
                                   "TransferProof", "TransferProofDetail","TransferProofReconciliation", "ImportExportForm",
                                   "Partida", "ImportExportFormDetail", "ResultReport", "ResultPositive", "ResultNegative", "PhysicalInventory",
                                   "CompanyCertification","CompanyCertificationDetail"
                               };

            SyncCompany syncCompanyRFC;
            IList<DestroyObject> destroyObjects;

            // With 30 type names the total is 31. The final step is counted even when no destroy
            // objects are sent.
            progress.Total = objects.Length + 1; // add one extra subprogress for obsolete objects
            progress.Value = 0;

            foreach (string object_type in objects)
            {
                progress.Status = "Processing synchronization versions for " + ObjectTypes.GetDisplayName(object_type) + "...";
                synchronizationBLL.UpdateSynchronizationVersionExists(IdSynchronization, IdCompany, DischargeMode, TaxID, object_type);
                
                progress.Value = progress.Value + 1;
            }

            if (send_destroy_objects)
            {
                // The SyncCompany set on every destroy object is the one for this call's company;
                // in the multi-entity path that is the last distinct entity.
                syncCompanyRFC = GetSyncCompanyCache(IdCompany);
                // This query takes only the synchronization id, not the company, mode or tax id of
                // this call.
                destroyObjects = synchronizationBLL.SelectDestroyObjects(IdSynchronization);

                foreach (DestroyObject destroy in destroyObjects)
                {
                    destroy.OwnCompany = syncCompanyRFC;
                    progress.Status = "Sending obsolete synchronization objects... (" + total + ")";
                    output.SendObject(destroy);
                    // total is passed by reference from write_response, so it accumulates destroy
                    // objects sent across all calls.
                    total++;
                }
            }

            progress.Value += 1; // add one extra subprogress for obsolete objects

        }

        /// <summary>
        /// Streams current objects one type at a time in the fixed order below. Each type gets a
        /// one-step subprogress, and all objects of a type go out before the next type starts.
        /// </summary>
        private void  send_objects(int IdCompany, String DischargeMode,  String TaxID, ServiceStream output, ProgressMeter progress, ref long total)
        {
            progress.Status = "Sending synchronization objects...";

            progress.Total = 22;
            progress.Value = 0;
            bool finished = false;

            try
            {
                send_objects<SyncCountry>(IdCompany, DischargeMode, TaxID, ObjectTypes.CountryDisplayName, progress.Subprogress(1), output);
                send_objects<SyncMeasureUnit>(IdCompany, DischargeMode, TaxID, ObjectTypes.MeasureUnitDisplayName, progress.Subprogress(1), output);
                send_objects<SyncCustomsPort>(IdCompany, DischargeMode, TaxID, ObjectTypes.CustomsPortDisplayName, progress.Subprogress(1), output);
                send_objects<SyncDestination>(IdCompany, DischargeMode, TaxID, ObjectTypes.DestinationDisplayName, progress.Subprogress(1), output);
                send_objects<SyncPatent>(IdCompany, DischargeMode, TaxID, ObjectTypes.PatentDisplayName, progress.Subprogress(1), output);
                send_objects<SyncCurrency>(IdCompany, DischargeMode, TaxID, ObjectTypes.CurrencyDisplayName, progress.Subprogress(1), output);
                send_objects<SyncEntity>(IdCompany, DischargeMode, TaxID, ObjectTypes.EntityDisplayName, progress.Subprogress(1), output);
                send_objects<SyncTariffItem>(IdCompany, DischargeMode, TaxID, ObjectTypes.TariffItemDisplayName, progress.Subprogress(1), output);
                send_objects<SyncCustomsCode>(IdCompany, DischargeMode, TaxID, ObjectTypes.CustomsCodeDisplayName, progress.Subprogress(1), output);
                send_objects<SyncMaterialType>(IdCompany, DischargeMode, TaxID, ObjectTypes.MaterialTypeDisplayName, progress.Subprogress(1), output);
                send_objects<SyncMaterial>(IdCompany, DischargeMode, TaxID, ObjectTypes.MaterialDisplayName, progress.Subprogress(1), output);
                send_objects<SyncMeasureUnitConversion>(IdCompany, DischargeMode, TaxID, ObjectTypes.MeasureUnitConversionDisplayName, progress.Subprogress(1), output);
                send_objects<SyncPhysicalInventory>(IdCompany, DischargeMode, TaxID, "PhysicalInventory", progress.Subprogress(1), output);
                send_objects<SyncMaterialStructure>(IdCompany, DischargeMode, TaxID, ObjectTypes.MaterialStructureDisplayName, progress.Subprogress(1), output);
                send_objects<SyncMaterialSubstitute>(IdCompany, DischargeMode, TaxID, ObjectTypes.MaterialSubstituteDisplayName, progress.Subprogress(1), output);
                send_objects<SyncInvoice>(IdCompany, DischargeMode, TaxID, ObjectTypes.InvoiceDisplayName, progress.Subprogress(1), output);
                send_objects<SyncInvoiceDetail>(IdCompany, DischargeMode, TaxID, ObjectTypes.InvoiceDetailDisplayName, progress.Subprogress(1), output);
                send_objects<SyncScrapByInvoice>(IdCompany, DischargeMode, TaxID, ObjectTypes.ScrapByInvoiceDisplayName, progress.Subprogress(1), output);
                send_objects<SyncTransferProof>(IdCompany, DischargeMode, TaxID, ObjectTypes.TransferProofDisplayName, progress.Subprogress(1), output);
                send_objects<SyncTransferProofDetail>(IdCompany, DischargeMode, TaxID, ObjectTypes.TransferProofDetailDisplayName, progress.Subprogress(1), output);
                send_objects<SyncTransferProofReconciliation>(IdCompany, DischargeMode, TaxID, ObjectTypes.TransferProofReconciliationDisplayName, progress.Subprogress(1), output);
                send_objects<SyncPaymentForm>(IdCompany, DischargeMode, TaxID, ObjectTypes.PaymentFormDisplayName, progress.Subprogress(1), output);
                send_objects<SyncImportExportForm>(IdCompany, DischargeMode, TaxID, ObjectTypes.ImportExportFormDisplayName, progress.Subprogress(1), output);
                send_objects<SyncPartida>(IdCompany, DischargeMode, TaxID, ObjectTypes.PartidaDisplayName, progress.Subprogress(1), output);
                send_objects<SyncImportExportFormDetail>(IdCompany, DischargeMode, TaxID, ObjectTypes.ImportExportFormDetailDisplayName, progress.Subprogress(1), output);
                send_objects<SyncResultReport>(IdCompany, DischargeMode, TaxID, ObjectTypes.ResultReportDisplayName, progress.Subprogress(1), output);
                send_objects<SyncResultPositive>(IdCompany, DischargeMode, TaxID, ObjectTypes.ResultPositiveDisplayName, progress.Subprogress(1), output);
                send_objects<SyncResultNegative>(IdCompany, DischargeMode, TaxID, ObjectTypes.ResultNegativeDisplayName, progress.Subprogress(1), output);
                send_objects<SyncCompanyCertification>(IdCompany, DischargeMode, TaxID, "CompanyCertification", progress.Subprogress(1), output);
                send_objects<SyncCompanyCertificationDetail>(IdCompany, DischargeMode, TaxID, "CompanyCertificationDetail", progress.Subprogress(1), output);

                // Reached only after all calls return. Any exception leaves finished false, so the
                // finally block writes the failure status before the rethrown exception leaves the
                // method unchanged.
                finished = true;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (finished)
                    progress.Status = total + " synchronization objects where sent.";
                else
                    progress.Status = "A fatal error ocurred, only " + total + " synchronization objects where sent.";
            }
        }

        /// <summary>
        /// Returns the SyncCompany for a company. It loads it through syncObjectBLL on the first
        /// request and reuses it afterwards, whatever was returned, even null. Example: two calls
        /// for company 7 query only once.
        /// </summary>
        private SyncCompany GetSyncCompanyCache(int IdCompany)
        {
            SyncCompany sync;
            // The check, load and store all run under the lock, so concurrent callers cannot load
            // the same key twice; Add would throw on a duplicate key.
            lock (lock_sync_company_cache)
            {
                if (dicSyncCompanyCache == null)
                    dicSyncCompanyCache = new Dictionary<int, SyncCompany>();

                if (!dicSyncCompanyCache.ContainsKey(IdCompany))
                {
                    sync = syncObjectBLL.SelectSyncCompany(IdCompany);
                    dicSyncCompanyCache.Add(IdCompany, sync);
                }

                return dicSyncCompanyCache[IdCompany];
            }
        }

        /// <summary>
        /// Streams each object of type T that SelectSyncObjects yields for this synchronization,
        /// company, mode and tax id, sending each one as it is read.
        /// </summary>
        private void send_objects<T>(int IdCompany, String DischargeMode, String TaxID, string name, ProgressMeter progress, ServiceStream output) where T : ServiceObject
        {
            int count = 0;

            Brimelor.Shared.ORM.DataAccess.ObjectReaderDelegate<T> reader = delegate(T item)
            {
                output.SendObject(item);
                // The status shows the count before this item is included. count is local to this
                // call and is never added to total.
                progress.Status = "Sending synchronization objects for " + name + "... (" + count + ")";
                count++;

                // Returns true for every item.
                return true;
            };

            syncObjectBLL.SelectSyncObjects<T>(IdSynchronization, IdCompany, DischargeMode, TaxID, reader);
        }

        /// <summary>
        /// Runs when the connection ends and removes the synchronization identified by
        /// IdSynchronization.
        /// </summary>
        protected override void finished_connection()
        {
            synchronizationBLL.DeleteSynchronization(IdSynchronization);
        }

        /// <summary>
        /// Input is consumed by read_request instead, so this entry point always throws.
        /// </summary>
        public override void read_service_objects(Queue<ServiceObject> service_objects)
        {
            throw new NotSupportedException();
        }
    }
}
