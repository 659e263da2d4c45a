/*
 * Sub-ledger account queries made of four select methods that differ only in the DAL query they
 * call. Each builds a DAL on the inherited mapper and runs the query inside its own begin and
 * commit pair. On failure it rolls back if a session was started. A SupplyTrackException is
 * rethrown unchanged, and any other exception is wrapped in SupplyTrackUnhandledException with the
 * connection, the login and the current request URL.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Web;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using Brimelor.Utilities.Facturas;
using System.Data;

#endregion

namespace SupplyTrack.BLL
{
	/// <summary>
	/// SubLedgerAccountBLL business logic. 
	/// INSTANT C# NOTE: Business need extends the Generic class in order to complete the structure defined previously
	/// If you need more especific acction add the new methods here.
	/// </summary>
	public class SubLedgerAccountBLL : GenericBLL<SubLedgerAccount, SubLedgerAccountDAL, int, SubLedgerAccountFinder>
	{

		/// <summary>
		/// SubLedgerAccountBLL Constructor recibe logininfo.
		/// </summary>
		public SubLedgerAccountBLL(LoginInfo info) : base(info)
		{

		}

		/// <summary>
		/// The DataObjectMethod attribute lists this method as a select method to data source
		/// controls, and because it is virtual a subclass can replace the query.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual IList<SubLedgerAccount> SelectByCostCenter(SubLedgerAccountFinder param)
		{
			SubLedgerAccountDAL dao = new SubLedgerAccountDAL();
			// The DAL must share the mapper so that the transaction begun on the mapper covers its
			// query.
			dao.Map = mapper;
			IList<SubLedgerAccount> objectList = null;
			try
			{
				mapper.BeginTransaction();
				objectList = dao.SelectByCostCenter(param);
				// The commit is reached only when the query returned, and the list is returned
				// after it.
				mapper.CommitTransaction();
			}
			catch (Exception ex)
			{
				// The rollback runs only while the mapper reports an open session, so no rollback
				// is attempted on a session that was never started.
				if (mapper.IsSessionStarted)
				{
					mapper.RollBackTransaction();
				}
				//Throw error tro controller
				if (ex is SupplyTrackException)
				{
					throw ex;
				}
				else
				{
					throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
				}

			}
			return objectList;
		}

		
		/// <summary>
		/// Same transaction and error handling as SelectByCostCenter, running the DAL's
		/// SelectAllSubLedgerAccount query instead.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual IList<SubLedgerAccount> SelectAllSubLedgerAccount(SubLedgerAccountFinder param)
		{
			SubLedgerAccountDAL dao = new SubLedgerAccountDAL();
			dao.Map = mapper;
			IList<SubLedgerAccount> objectList = null;
			try
			{
				mapper.BeginTransaction();
				objectList = dao.SelectAllSubLedgerAccount(param);
				mapper.CommitTransaction();
			}
			catch (Exception ex)
			{
				if (mapper.IsSessionStarted)
				{
					mapper.RollBackTransaction();
				}
				//Throw error tro controller
				if (ex is SupplyTrackException)
				{
					throw ex;
				}
				else
				{
					throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
				}
			}
			return objectList;
		}

		/// <summary>
		/// Same transaction and error handling as SelectByCostCenter, running the DAL's
		/// SelectByAccount query instead.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual IList<SubLedgerAccount> SelectByAccount(SubLedgerAccountFinder param)
		{
			SubLedgerAccountDAL dao = new SubLedgerAccountDAL();
			dao.Map = mapper;
			IList<SubLedgerAccount> objectList = null;
			try
			{
				mapper.BeginTransaction();
				objectList = dao.SelectByAccount(param);
				mapper.CommitTransaction();
			}
			catch (Exception ex)
			{
				if (mapper.IsSessionStarted)
				{
					mapper.RollBackTransaction();
				}
				//Throw error tro controller
				if (ex is SupplyTrackException)
				{
					throw ex;
				}
				else
				{
					throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
				}
			}
			return objectList;
		}

		/// <summary>
		/// Same transaction and error handling as SelectByCostCenter, running the DAL's
		/// SelectSubAccountRelated query instead.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual IList<SubLedgerAccount> SelectSubAccountRelated(SubLedgerAccountFinder param)
		{
			SubLedgerAccountDAL dao = new SubLedgerAccountDAL();
			dao.Map = mapper;
			IList<SubLedgerAccount> objectList = null;
			try
			{
				mapper.BeginTransaction();
				objectList = dao.SelectSubAccountRelated(param);
				mapper.CommitTransaction();
			}
			catch (Exception ex)
			{
				if (mapper.IsSessionStarted)
				{
					mapper.RollBackTransaction();
				}
				//Throw error tro controller
				if (ex is SupplyTrackException)
				{
					throw ex;
				}
				else
				{
					throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
				}
			}
			return objectList;
		}



	} //end of class SubLedgerAccountBLL

} //end of namespace SupplyTrack.BLL
