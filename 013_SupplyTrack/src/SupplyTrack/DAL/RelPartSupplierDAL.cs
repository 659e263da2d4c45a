/*
 * Points the generic data-access base at the mapped statement names for selecting, inserting and
 * physically deleting part-supplier relation records.
 */
using System.Data.SqlClient;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.DataMapper.Exceptions;

namespace SupplyTrack.DAL
{
	public class RelPartSupplierDAL : GenericDAL<RelPartSupplier, int, RelPartModelLocationFinder>
	{
		public RelPartSupplierDAL() : base()
		{			
			selectString = "SelectRelPartSupplier";						
			insertString = "InsertObjectRelPartSupplier";			
			physicalDeleteObjectString = "PhysicalDeleteObjectRelPartSupplier";	
		}
	}
}
