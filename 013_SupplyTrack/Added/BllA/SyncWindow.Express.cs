// Written for the build: the express synchronization window that SyncWindowBLL.CreateExpressWindow
// (src/Motor_de_Inventarios/InventoryEngine/BLL/SyncWindowBLL.cs) opens for one company and user around a discharge,
// rollback or simulation. Its callers (FacturaVentaBLL, Pag_ManualRollback, Pag_DischargeOnline, ...) use it in a
// `using` block, read IdSyncWindow for the DischargeEngine, and set Successful = true when the work ends well.
// It opens the window as SyncWindowOpenProcess does (status Pending, controlled by company 'C', no company list) and
// closes it on Dispose as SyncWindowCloseProcess does (status Applied); a window whose work failed is closed Canceled.
// The window is a row of ST_SyncWindow written through the map (OpenSyncWindowExpress, CloseSyncWindowExpress), since
// SyncWindowDAL's template commands run on SQL Server's own connection.
// No first-commit file holds it.
using System;
using System.Collections;
using IBatisNet.DataMapper;
using SupplyTrack.BLL;
using SupplyTrack.InventoryEngine;

namespace SupplyTrack.Objects
{
    public partial class SyncWindow
    {
        public class Express : IDisposable
        {
            private readonly string responsible;
            private bool closed;

            public Express(ServerSession session, int idCompany, string responsible)
            {
                this.responsible = responsible;
                Hashtable row = new Hashtable();
                row["IdCompany"] = idCompany;
                row["Responsible"] = responsible;
                row["Status"] = SyncWindowStatus.Pending.ToString();
                row["RequestDataBaseControlBy"] = "C";
                object id = Mapper.Instance().Insert("OpenSyncWindowExpress", row);
                if (id == null)
                    throw new InvalidOperationException("The synchronization window could not be opened.");
                Window = new SyncWindow { IdSyncWindow = Convert.ToInt32(id), Active = true };
            }

            /// <summary>The window opened.</summary>
            public SyncWindow Window { get; private set; }

            public int IdSyncWindow { get { return Window.IdSyncWindow; } }

            /// <summary>Set by the caller when the work done in the window ended well.</summary>
            public bool Successful { get; set; }

            public void Dispose()
            {
                if (closed)
                    return;
                closed = true;
                Hashtable row = new Hashtable();
                row["IdSyncWindow"] = IdSyncWindow;
                row["Responsible"] = responsible;
                row["Status"] = (Successful ? SyncWindowStatus.Applied : SyncWindowStatus.Canceled).ToString();
                Mapper.Instance().Update("CloseSyncWindowExpress", row);
            }
        }
    }
}
