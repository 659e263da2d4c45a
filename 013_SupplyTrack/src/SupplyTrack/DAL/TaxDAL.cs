/*
 * Gives the generic data-access base the mapped statement names for tax records and adds a lookup
 * of one tax by rate.
 */
using System.Data.SqlClient;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.DataMapper.Exceptions;

namespace SupplyTrack.DAL
{
	public class TaxDAL : GenericDAL<Tax, int, TaxFinder>
	{
		public TaxDAL() : base()
		{			
			selectString = "SelectTax";
			selectObjectString = "SelectObjectTax";
			insertString = "InsertObjectTax";
			physicalDeleteString = "PhysicalDeleteObjectTax";
			logicalDeleteObjectString = "LogicalDeleteObjectTax";

			updateString = "UpdateObjectTax";
		}

		public Tax SelectTaxByRate(TaxFinder param)
		{
			// Creates the mapper lazily if it has not been set yet, then runs the by-rate query.
			if(mapper == null)
				mapper = Mapper.Instance();
			return mapper.QueryForObject<Tax>("SelectTaxByRate", param);
		}
	}
}
