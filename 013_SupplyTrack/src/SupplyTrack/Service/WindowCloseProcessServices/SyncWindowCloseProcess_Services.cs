/*
 * Closes a sync window by reading the client's streamed results. read_request reads a second
 * header: a close request makes ProcessCloseRequest apply each incoming SyncObject through the
 * matching result BLL and queue a ProcessVersion for it in the shared service_objects queue. If
 * reading was not canceled, the window is closed with Applied status and the response marked
 * successful. read_service_objects drains that queue and sets IsCanceled when it finds a
 * SyncErrorMessage, and the read loop checks that flag before each object. write_response sends
 * either the close response or the stored version lists, chosen by send_versions.
 */
using InventoryEngine.Shared.Communication;
using InventoryEngine.Shared.Communication.Actions;
using InventoryEngine.Shared.Communication.Reconciliation;
using InventoryEngine.Shared.Communication.Synchronization;
using InventoryEngine.Shared.ObjectModels;
using InventoryEngine.Shared.Tools;
using SupplyTrack.BLL;
using SupplyTrack.InventoryEngine.BLL;
using SupplyTrack.InventoryEngine.Service;
using SupplyTrack.Objects;
using System;
using System.Collections.Generic;
using System.Text;

namespace SupplyTrack.InventoryEngine.Processes
{
    public class SyncWindowCloseProcess : ServiceProcess
    {
        /// <summary>
        /// Degree of parallelism passed to ThreadTool.ParallelProcessing for each version list.
        /// </summary>
        private int THREAD_COUNT = 10;
        private readonly SyncWindowCloseResponse response;
        private readonly SyncObjectVersionResponse object_version_response;
        /// <summary>
        /// Chooses what write_response sends; false sends the close response.
        /// </summary>
        private Boolean send_versions = false;
        /// <summary>
        /// Set by read_service_objects on an error message; checked before each streamed object and
        /// again before the window is closed.
        /// </summary>
        private Boolean IsCanceled { get; set; } = false;
        private int IdSyncWindow = -1;
        /// <summary>
        /// Passed with IdSyncWindow as filters to SelectExistsVersions when version lists are
        /// written.
        /// </summary>
        private int IdSynchronization = -1;
        
        public SyncWindowCloseProcess(ServerSession session, ExternalApplication application)
            : base(ServiceType.SyncWindowClose, session, application)
        {
            object_version_response = new SyncObjectVersionResponse();
            response = new SyncWindowCloseResponse();
            // Starts as failed so any path that does not reach CloseWindow reports Success false.
            response.Success = false;
        }

        protected override void read_request(ServiceStream input, ProgressMeter progress, Queue<ServiceObject> service_objects)
        {
            ServiceObject request_header = input.ReadObject();
            // A version request is read and nothing more is done; any other header is handled as a
            // close request.
            if (request_header is SyncObjectVersionRequest)
            {
            }
            else
            {
                ProcessCloseRequest(request_header as SyncWindowCloseRequest, progress, input, service_objects);
            }
        }

        /// <summary>
        /// Errors are not rethrown here: they end up in response.Message, which write_response
        /// later sends to the client.
        /// </summary>
        private void ProcessCloseRequest(SyncWindowCloseRequest request, ProgressMeter progress, ServiceStream input, Queue<ServiceObject> service_objects)
        {
            SyncWindowBLL syncWindowManager = new SyncWindowBLL(Session);
            SynchronizationBLL syncManager = new SynchronizationBLL(Session);
            SyncWindow window;
            try
            {
                // Value and Total are set only here; later steps update just the Status text.
                progress.Status = "Reading request...";
                progress.Value = 1;
                progress.Total = 100;

                window = syncWindowManager.SelectByGuid(request.WindowGuid);
                if (window != null)
                {
                    // A null from CheckOpenWindow means the window is not open; the throw is
                    // caught below and becomes the response message.
                    if (syncWindowManager.CheckOpenWindow(window.IdSyncWindow) == null)
                    {
                        throw new Exception("SYNC_WINDOW_ALREADY_CLOSED");
                    }
                    else
                    {
                        ResultNegativeBLL ResultNegativeBLL = new ResultNegativeBLL(Session);
                        ResultPositiveBLL ResultPositiveBLL = new ResultPositiveBLL(Session);
                        ResultReportBLL ResultReportBLL = new ResultReportBLL(Session);

                        // progress_value shows the running count for the current object's type,
                        // not a grand total; after 3 positives and 2 negatives, the next negative
                        // shows (3).
                        long progress_value = 0;

                        long result_report_count = 0;
                        long result_positive_count = 0;
                        long result_negative_count = 0;
                        long iier_count = 0;
                        long id_count = 0;

                        SyncObjectBLL syncObjExt = new SyncObjectBLL(Session);
                        int idEntidad = IdEntidadRequest;
                        // Reads the remaining objects from the input stream; a non-SyncObject
                        // throws, which stops the loop and leaves the window open.
                        foreach (ServiceObject obj in input)
                        {
                            if (IsCanceled)
                            {
                                break;
                            }

                            if (obj is SyncObject)
                            {
                                SyncObject sync_obj = obj as SyncObject;

                                // Dispatch is by concrete type; a SyncObject of none of these
                                // types gets no BLL call and keeps the previous progress_value,
                                // but still has its versions queued below.
                                if (obj is SyncResultPositive)
                                {
                                    ResultPositiveBLL.SyncObject(window, obj as SyncResultPositive);
                                    result_positive_count = result_positive_count + 1;
                                    progress_value = result_positive_count;
                                }
                                else if (obj is SyncResultNegative)
                                {
                                    ResultNegativeBLL.SyncObject(window, obj as SyncResultNegative);
                                    result_negative_count = result_negative_count + 1;
                                    progress_value = result_negative_count;
                                }
                                else if (obj is SyncImportExportFormDetail)
                                {
                                    ResultPositiveBLL.UpdateImportExportFormQuantities(obj as SyncImportExportFormDetail);
                                    iier_count = iier_count + 1;
                                    progress_value = iier_count;
                                }
                                else if (obj is SyncInvoiceDetail)
                                {
                                    ResultPositiveBLL.UpdateAvailableQuantityInvoiceDetail(obj as SyncInvoiceDetail);
                                    id_count = id_count + 1;
                                    progress_value = id_count;
                                }
                                else if (obj is SyncResultReport)
                                {
                                    ResultReportBLL.SyncObject(window, obj as SyncResultReport);
                                    result_report_count = result_report_count + 1;
                                    progress_value = result_report_count;
                                }

                                string objType = sync_obj.ObjectType;
                                progress.Status = "Processing " + ObjectTypes.GetDisplayName(objType) + "... (" + progress_value + ")";

                                // Versions are looked up for every SyncObject, and the enqueue
                                // runs under a lock on the queue because read_service_objects also
                                // works on it.
                                ProcessVersion process = syncManager.SelectVersionsForObject(sync_obj);

                                lock (service_objects)
                                {
                                    service_objects.Enqueue(process);
                                }
                            }
                            else
                            {
                                throw new Exception("Unexpected block: " + obj);
                            }
                        }

                        // A canceled read leaves the window open and Success false, with no
                        // message set.
                        if (!IsCanceled)
                        {
                            // Uses the user authenticated in the base class's ReadRequest.
                            syncWindowManager.CloseWindow(window.IdSyncWindow, User.IdUser, SyncWindowStatus.Applied);
                            response.Success = true;
                        }
                    }
                }
                else
                {
                    // Success stays false, so the client gets only this message.
                    response.Message = "Cannot be closed the specified window because it does not exist.";
                }
            }
            catch (Exception ex)
            {
                // The message joins the whole inner-exception chain, so the client sees every
                // underlying cause.
                response.Success = false;
                response.Message = GetMessageFromException(ex);
            }
            finally
            {
                // Reloads the window after the attempt; IsClosed is set only on success and is
                // true when the window is gone or no longer Active.
                window = syncWindowManager.SelectByGuid(request.WindowGuid);
                if (response.Success)
                {
                    if (window != null)
                    {
                        response.IsClosed = !window.Active;
                    }
                    else
                    {
                        response.IsClosed = true;
                    }
                }
            }
        }

        /// <summary>
        /// Fetches five version lists, one per object type name, for the stored window and
        /// synchronization ids. It sends object_version_response first, then each list in turn
        /// through ThreadTool.ParallelProcessing.
        /// </summary>
        private void write_object_version_response(ServiceStream output)
        {
            SynchronizationBLL syncManager = new SynchronizationBLL(Session);
            IList<ProcessVersion> lstVersionRI = syncManager.SelectExistsVersions(IdSyncWindow, IdSynchronization, "ResultReport");
            IList<ProcessVersion> lstVersionPos = syncManager.SelectExistsVersions(IdSyncWindow, IdSynchronization, "ResultPositive");
            IList<ProcessVersion> lstVersionNeg = syncManager.SelectExistsVersions(IdSyncWindow, IdSynchronization, "ResultNegative");
            IList<ProcessVersion> lstVersionId = syncManager.SelectExistsVersions(IdSyncWindow, IdSynchronization, "InvoiceDetail");
            IList<ProcessVersion> lstVersionIier = syncManager.SelectExistsVersions(IdSyncWindow, IdSynchronization, "ImportExportFormDetail");
            output.SendObject(object_version_response);
            ThreadTool.ParallelProcessing(THREAD_COUNT, lstVersionRI, obj => { output.SendObject(obj); });
            ThreadTool.ParallelProcessing(THREAD_COUNT, lstVersionPos, obj => { output.SendObject(obj); });
            ThreadTool.ParallelProcessing(THREAD_COUNT, lstVersionNeg, obj => { output.SendObject(obj); });
            ThreadTool.ParallelProcessing(THREAD_COUNT, lstVersionId, obj => { output.SendObject(obj); });
            ThreadTool.ParallelProcessing(THREAD_COUNT, lstVersionIier, obj => { output.SendObject(obj); });
            object_version_response.Success = true;
        }

        protected override void write_response(ServiceStream output, ProgressMeter progress)
        {
            if (send_versions)
            {
                write_object_version_response(output);
            }
            else
            {
                output.SendObject(response);
            }
        }

        protected override void finished_connection()
        {
        }

        /// <summary>
        /// Walks the InnerException chain and joins the messages with line breaks; an outer "A"
        /// wrapping "B" gives "A", a newline, then "B".
        /// </summary>
        private string GetMessageFromException(Exception ex)
        {
            StringBuilder buffer = new StringBuilder();
            while (ex != null)
            {
                buffer.Append(ex.Message);
                ex = ex.InnerException;
                if (ex != null)
                {
                    buffer.AppendLine();
                }
            }

            return buffer.ToString();
        }

        /// <summary>
        /// Dequeues until the queue is empty or a SyncErrorMessage appears; other objects are
        /// discarded. On an error it sets IsCanceled and returns, leaving any later objects queued.
        /// </summary>
        public override void read_service_objects(Queue<ServiceObject> service_objects)
        {
            while (service_objects.Count > 0)
            {
                ServiceObject obj = service_objects.Dequeue();
                if (obj is SyncErrorMessage)
                {
                    SyncErrorMessage msg = obj as SyncErrorMessage;
                    IsCanceled = true;
                    return;
                }
            }
        }
    }
}
