using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.DAL;
using System.Web;

namespace SupplyTrack.BLL
{
	/// <summary>
	/// Clase para acceder a la tabla ST_SupplierCosts por medio del stored procedure SelectSupplier
	/// En la capa de negocios
	/// Path: BLL/SupplierCostsBLL.cs
	/// </summary>
    public class SupplierCostsBLL : GenericBLL<SupplierCosts, SupplierCostsDAL, Int32, SupplierCostsFinder>
	{
		/// <summary>
		/// Constructor que recibe la información del usuario
		/// </summary>
		/// <param name="info">Información del usuario.</param>
		public SupplierCostsBLL(LoginInfo info) : base(info)
		{
		}

		/// <summary>
		/// Select
		/// </summary>
		public IList<SupplierCosts> SelectSupplier( )
		{
			SupplierCostsDAL dal = new SupplierCostsDAL();
			IList<SupplierCosts> list = new List<SupplierCosts>();
			dal.Map = mapper;

			try
			{
				mapper.BeginTransaction();

				try 
				{
					list = dal.SelectSupplier();
				} 
				catch (Exception ex) 
				{
					throw new Exception("Error - Tier:DAL; Location:SupplierCostsBLL.cs; Class:SupplierCostsDAL; Method:SelectSupplier;\n" + ex.Message);
				}

				mapper.CommitTransaction();
			}
			catch (SupplyTrackException ex)
			{
				// Manually RollBack Transaction
				if (mapper.IsSessionStarted)
					mapper.RollBackTransaction();

				// Rethrow the Exception
				throw ex;
			}
			catch (Exception ex)
			{
				// Manually RollBack Transaction
				if (mapper.IsSessionStarted)
					mapper.RollBackTransaction();

				// Throw wrapped in a SupplyTrack Exception
				throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
			}

			return list;
		}
	}
}
