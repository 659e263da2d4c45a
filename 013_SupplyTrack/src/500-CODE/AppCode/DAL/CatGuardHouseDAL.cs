/*
 * Data-access class for CatGuardHouse catalog entries keyed by Int32; the constructor only assigns
 * the mapped statement ids that the GenericCatalogDAL base runs.
 */
using System;
using System.Data.SqlClient;
using IBatisNet.DataMapper;

using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
	/// <summary>
	/// Summary description for CatGuardHouseDAL.
	/// </summary>
	public class CatGuardHouseDAL  : GenericCatalogDAL<CatGuardHouse, Int32, CatalogFinder>
	{
		/// <summary>
		/// The ids follow the same Select/Insert/Update/LogicalDelete pattern as the other
		/// catalogs, with translation variants for insert and update.
		/// </summary>
		public CatGuardHouseDAL()
		{
			selectString = "SelectGuardHouse";
			selectObjectString = "SelectObjectGuardHouse";
			insertString = "InsertObjectGuardHouse";
			insertStringTranslation = "InsertObjectGuardHouseTranslation";
			updateString = "UpdateObjectGuardHouse";
			updateStringTranslation = "UpdateObjectGuardHouseTranslation";
			logicalDeleteString = "LogicalDeleteObjectGuardHouse";
		}
	}
}
