/*
 * Handles one reconciliation call that opens a sync window. read_request reads a single request
 * object from the input stream, asks SyncWindowBLL to open a window in Pending status, and records
 * the outcome in a response object built by the constructor. write_response then sends that
 * object, so read_request must run first. Every exception inside read_request is caught into the
 * response, so write_response always has a success or failure result to send. Service objects
 * arriving on the side channel are ignored.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Cmn = InventoryEngine.Shared.Communication;
using Collect = SupplyTrack.Objects;
using System.Data.SqlClient;
using msg = InventoryEngine.Shared.Communication.Reconciliation;
using InventoryEngine.Shared.Tools;
using SupplyTrack.Objects;
using SupplyTrack.InventoryEngine.Service;

namespace SupplyTrack.InventoryEngine.Processes
{
	public class SyncWindowOpenProcess : SupplyTrack.InventoryEngine.Service.ServiceProcess
	{
		/// <summary>
		/// Shared between read_request and write_response; it is created in the constructor, so a
		/// response object exists even if reading never completes.
		/// </summary>
		private msg.SyncWindowOpenResponse response;

        public SyncWindowOpenProcess(ServerSession session, Collect.ExternalApplication application)
            : base(Cmn.ServiceType.Reconciliation, session, application)
		{
			this.response = new msg.SyncWindowOpenResponse();
		}
		protected override void read_request(Cmn.ServiceStream input, ProgressMeter progress, Queue<Cmn.ServiceObject> service_objects)
		{
			try
			{
				progress.Status = "Reading request...";

				msg.SyncWindowOpenRequest request = input.ReadObject() as msg.SyncWindowOpenRequest;

				// A missing object and an object of another type both become null through the as
				// cast. The throw lands in the catch below, so the client gets Success false with
				// this message.
				if (request == null)
					throw new Exception("invalid request");

				progress.Status = "Opening reconciliation window...";

                int aux = -1;
                SupplyTrack.BLL.SyncWindowBLL windowBLL = new SupplyTrack.BLL.SyncWindowBLL(this.Session);
                SyncWindow WindowTmp = new SyncWindow();
                // With 'C' the window is opened for the single IdEntidadRequest with no list.
                // Otherwise aux stays -1 and the companies are passed as a comma-separated list
                // instead.
                if (this.RequestDataBaseControlBy == 'C')
                {
                    aux = this.IdEntidadRequest;
                    WindowTmp = windowBLL.OpenWindow(
                    aux,
                    this.User.IdUser,
                    SupplyTrack.Objects.SyncWindowStatus.Pending,
                    this.RequestDataBaseControlBy,
                    null
                );
                }
                else
                {
                    System.Text.StringBuilder LbTmp = new StringBuilder();
                    // Joins the IdEntidad values with commas and no trailing separator: ids 4, 7
                    // and 9 give "4,7,9", and an empty list gives an empty string.
                    for (int i = 0; i < this.ListCompaniesRequiredByRFC.Count; i++)
                    {
                        LbTmp.Append(this.ListCompaniesRequiredByRFC[i].IdEntidad);
                        if (i + 1 < this.ListCompaniesRequiredByRFC.Count)
                        {
                            LbTmp.Append(",");
                        }
                    }
                    WindowTmp = windowBLL.OpenWindow(
                        aux,
                        this.User.IdUser,
                        SupplyTrack.Objects.SyncWindowStatus.Pending,
                        this.RequestDataBaseControlBy,
                        LbTmp.ToString()
                    );
                }
                response.Success = true;
                response.WindowGuid = WindowTmp.ObjectGuid;
			}
			catch (Exception ex)
			{
				this.response.Success = false;
				this.response.Message = ex.Message;
			}
		}
		protected override void write_response(Cmn.ServiceStream output, ProgressMeter progress)
		{
			progress.Status = "Sending response...";
			progress.Total = -1;
			progress.Value = -1;

			output.SendObject(response);
		}
		protected override void finished_connection()
		{
		}
        public override void read_service_objects(Queue<Cmn.ServiceObject> service_objects)
        {
        }
	}
}
