/*
 * Provides data access for cargo order detail rows. The constructor names the mapped statements
 * the generic base uses for insert, update and physical delete. Each custom query first makes sure
 * a mapper is set, then runs a named iBATIS statement and returns a list, a flag or an id.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
	/// <summary>
	/// Summary description for CargoOrderDetailDAL.
	/// </summary>
	public class CargoOrderDetailDAL : GenericDAL<CargoOrderDetail,int,CargoOrderDetail>
	{
		public CargoOrderDetailDAL() : base()
		{
			// These strings are mapped statement ids, so they must match the names in the iBATIS
			// SQL map exactly.
			insertString = "InsertCargoOrderDetail";
			updateString = "UpdateCargoOrderDetail";
			physicalDeleteString = "DeleteCargoOrderDetail";
		}

		#region SelectCustom

		public IList<CargoOrderDetail> SelectCargoOrderDetailByIdCargoOrder(int param)
		{
			// Keeps a mapper already assigned to this object and falls back to the library's
			// default instance only when none is set.
			if (mapper == null)
				mapper = IBatisNet.DataMapper.Mapper.Instance();

			return mapper.QueryForList<CargoOrderDetail>("SelectCargoOrderDetailByIdCargoOrder", param);
		}

		public bool ExistsCargoOrderByIdPortEntryDetail(CargoOrderDetail param)
		{
			if (mapper == null)
				mapper = IBatisNet.DataMapper.Mapper.Instance();

			return mapper.QueryForObject<bool>("ExistsCargoOrderByIdPortEntryDetail", param);
		}

		public bool ExistsBundleScanned(CargoOrderDetail param)
		{
			if (mapper == null)
				mapper = IBatisNet.DataMapper.Mapper.Instance();

			return mapper.QueryForObject<bool>("ExistsBundleScanned", param);
		}

		public bool IsBlocked(int idCargoOrderDetail)
		{
			if (mapper == null)
				mapper = IBatisNet.DataMapper.Mapper.Instance();

			return mapper.QueryForObject<bool>("IsBlocked", idCargoOrderDetail);
		}

		public int SelectIdShipmentTraficoByIdCargoOrderDetail(int id)
		{
			if (mapper == null)
				mapper = IBatisNet.DataMapper.Mapper.Instance();
			return mapper.QueryForObject<int>("SelectIdShipmentTraficoByIdCargoOrderDetail", id);
		}

		#endregion
	}
}
