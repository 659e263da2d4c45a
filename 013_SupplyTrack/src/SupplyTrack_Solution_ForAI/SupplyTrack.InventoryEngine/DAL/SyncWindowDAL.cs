using System;
using System.Data;
using System.Data.SqlClient;
using Brimelor.Shared.ORM.DataAccess;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.InventoryEngine.DAL
{

    /// <summary>
    /// Generated automatically by CodeGenerator on 01/31/2011 02:43:42 p.m..
    /// This class implements the basic methods of the Data Access Layer for the SyncWindow for SQL Server.
    /// </summary>
    internal class SyncWindowDAL: GenericServerDAL<SupplyTrack.BLL.SyncWindowBLL>
    {
		#region Constructor

		/// <summary>
		/// Default constructor.
		/// </summary>
		public SyncWindowDAL(SyncWindowBLL bll) : base(bll) { }

		#endregion
        #region Methods

		/// <summary>
		/// Opens a SyncWindow in the database and returns it.
		/// </summary>
		internal SyncWindow OpenWindow(int IdCompany, string Responsible, SyncWindowStatus Status, char RequestDataBaseControlBy, string CompaniesIDs) {
			try {
				DataCommand cmd = CreateTemplateCommand( "OpenWindow" );
				cmd.AddParameter("@IdCompany", IdCompany);
                cmd.AddParameter("@Responsible", Responsible);
                cmd.AddParameter("@RequestDataBaseControlBy", RequestDataBaseControlBy);
				cmd.AddParameter("@Status", Status.ToString());
				cmd.AddParameter("@CompaniesIDs", CompaniesIDs);
                return (SyncWindow)cmd.ExecuteObject<SyncWindow>();
			} catch(SqlException ex) {
				throw new SqlExceptionWrap(ex);
			}
		
		}

		/// <summary>
		/// Closes a SyncWindow in the database.
		/// </summary>
		internal void CloseWindow(int IdSyncWindow, string Responsible, SyncWindowStatus Status) {
			try {
				DataCommand cmd = CreateTemplateCommand( "CloseWindow" );
				cmd.AddParameter("@IdSyncWindow", IdSyncWindow);
                cmd.AddParameter("@Responsible", Responsible);
                cmd.AddParameter("@Status", Status.ToString());
				cmd.ExecuteUpdate();
				return;
			} catch(SqlException ex) {
				throw new SqlExceptionWrap(ex);
			}
		
		}
		/// <summary>
		/// Select the data of a SyncWindow in the database using its object guid.
		/// </summary>
		internal SyncWindow SelectByGuid(Guid ObjectGuid) {
			var query = CreateObjectQuery<SyncWindow>();
			query.Where().IsEqual("ObjectGuid", ObjectGuid);
			return query.ExecuteObject();
		}

		/// <summary>
		/// Select the data of a SyncWindow in the database using the primary key.
		/// </summary>
		internal SyncWindow SelectByPrimaryKey(Int32 IdSyncWindow)
		{
	    
			var query = CreateObjectQuery<SyncWindow>();
			query.Where().IsEqual("IdSyncWindow", IdSyncWindow);
			return query.ExecuteObject();
			
			
		}
        /// <summary>
        /// Check if the Id is a certified open window
        /// </summary>
        internal SyncWindow CheckOpenWindow(Int32 IdSyncWindow) {
            DataCommand cmd = CreateTemplateCommand( "CheckOpenWindow" );
            cmd.AddParameter("@IdSyncWindow", IdSyncWindow);
            return (SyncWindow)cmd.ExecuteObject<SyncWindow>();
        }
    }
        #endregion
}
